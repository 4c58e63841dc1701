/*
 * Screen size and fixed sprite heights, kept as static fields.
 */
namespace MutantCrazyBugs{
	class	Const
	{
		public Const()
		{
		}
		
		public static int SCREEN_WIDTH = 480;
		public static int SCREEN_HEIGHT = 800;
		public static int Y_FARMER = 770;
		public static int Y_ABEJA = -100;
		
	}
}
