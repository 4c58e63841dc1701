/*
 * Starts the game with the component that turns left mouse clicks into touches, then disposes of
 * it.
 */
namespace MutantCrazyBugs
{
    static class Program
    {
        static void Main()
        {
            using (MCBGame game = new MCBGame())
            {
                game.Components.Add(new PantallaTactil(game));
                game.Run();
            }
        }
    }
}
