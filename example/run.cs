/*
 * Drives esferin for six seconds at 60 frames per second, steering from args[0], track speed from
 * args[1], Android if asked, printing state each second.
 */
#:project ../src
using UnityEngine;

var e = new esferin { player = new() { trackspeed = float.Parse(args[1]) }, geckoLight = new(), Pilagecko = new(), matrayo = new(), transform = { parent = new() } };
Input.acceleration = new(Input.axes["Horizontal"] = float.Parse(args[0]), 0, 0);
if (args.Contains("android")) Application.platform = RuntimePlatform.Android;
for (int f = 0; f <= 360; f++)
{
    e.RunFrame(f / 60f);
    if (f % 60 == 0) Console.WriteLine($"{f / 60}s {esferin.coloractual} {e.geckoLight.color} {e.transform.eulerAngles} {e.transform.parent.eulerAngles}");
}
