# Runs find_bluetooth.exe on its three jobs against stubs/devices.txt; fails on a failed check.
pass=0 fail=0
check() {
	if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: got '$2'"; fi
}
want=$(printf 'Phone\t00:11:22:33:44:55')
out=$(mktemp)
check console "$(BLUETOOTH_DEVICES=stubs/devices.txt mono find_bluetooth.exe)" "$want"
check file "$(BLUETOOTH_DEVICES=stubs/devices.txt mono find_bluetooth.exe $out)$(cat $out)" "$want"
check no-adapter "$(env -u BLUETOOTH_DEVICES mono find_bluetooth.exe)" nobluetoothadapter
echo "$pass passed, $fail failed"
[ $fail = 0 ]
