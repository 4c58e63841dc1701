/*
 * Static fields for the EasyStorage save device and for the save container and options file names.
 */
using EasyStorage;


namespace MutantCrazyBugs
{
    public class Global
    {
        public static IAsyncSaveDevice SaveDevice;
        public static string fileName_options = "YourGame_Options";
        public static string containerName = "YourGame_Save";                
    }
}
