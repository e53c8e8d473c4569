// The start: plays the engine's part. Each line typed clicks a button, or with "touch began X Y"
// (moved, ended, canceled) touches the screen for one frame; the screen is printed after each.

Engine.Start(args.Length > 0 && args[0] == "drag" ? "Drag" : "MainMenu");
System.Console.Write(Engine.Screen());
string line;
while ((line = System.Console.ReadLine()) != null)
{
    Engine.Type(line.Trim());
    System.Console.Write(Engine.Screen());
}
