// Does the host program's part: lists the plug-in's codes and sends the code given on the command line.
using System;
using PS3ReCon;

string[] codes = Plugin.GetCodes();
for (int i = 0; i < codes.Length; i += 2)
{
    Console.WriteLine(codes[i] + " " + codes[i + 1]);
}
if (args.Length > 0)
{
    Plugin.SendCode(new object[] { args[0] });
}
