find_bluetooth.exe: src/Program.cs InTheHand.Net.Personal.dll
	mcs -out:$@ -r:InTheHand.Net.Personal.dll src/Program.cs

InTheHand.Net.Personal.dll: stubs/InTheHand.Net.Personal.cs
	mcs -target:library -out:$@ $<

test: find_bluetooth.exe
	sh tests/run.sh
