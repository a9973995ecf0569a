// The start: loads the scene, then plays one typed line a frame and prints the scene after each.
GameScene.Load();
System.Console.WriteLine(GameScene.Describe());
string line;
while ((line = System.Console.ReadLine()) != null)
{
    System.Console.WriteLine(GameScene.Play(line) ?? GameScene.Describe());
}
