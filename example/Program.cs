using System;

// Does the engine's part: loads the scene, then sends one click a line from standard input.
var scene = new GameScene();
string line;
while ((line = Console.ReadLine()) != null)
{
    scene.Click(line);
}
