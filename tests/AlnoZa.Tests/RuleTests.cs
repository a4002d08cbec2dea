/*
 * Tests, through reflection, two private checks of frmBrarobexMain that guard ROM downloads:
 * whether every listed path stays inside the games folder, and whether listed ROM files exist with
 * the listed byte sizes.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;

namespace AlnoZa.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// The path is built with backslash separators under the startup folder.
        /// </summary>
        private static readonly string Games = Application.StartupPath + "\\config\\games\\";

        [Fact]
        public void DownloadPathsStayInsideTheGamesFolder()
        {
            string fc = Games + "\\fcroms";
            // Names come as one comma-separated list and pass only if every entry resolves inside
            // the folder; a parent-directory escape, an absolute path or a target folder outside
            // the games folder gives false.
            Assert.True((bool)Ui.Call(typeof(frmBrarobexMain), "RomPathsInsideFolder", Games, fc, "a.nes,b.nes"));
            Assert.False((bool)Ui.Call(typeof(frmBrarobexMain), "RomPathsInsideFolder", Games, fc, "a.nes,..\\..\\x"));
            Assert.False((bool)Ui.Call(typeof(frmBrarobexMain), "RomPathsInsideFolder", Games, fc, "/etc/x"));
            Assert.False((bool)Ui.Call(typeof(frmBrarobexMain), "RomPathsInsideFolder", Games, Games + "..\\..\\other", "a.nes"));
        }

        [Fact]
        public void RomsCountOnlyWithTheirSizes()
        {
            string folder = Path.Combine(Application.StartupPath, "config", "games", "sgroms");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "rule1.zip"), new byte[10]);
            File.WriteAllBytes(Path.Combine(folder, "rule2.zip"), new byte[20]);
            // CheckRoms reads nothing of the window, which is left unbuilt.
            object main = FormatterServices.GetUninitializedObject(typeof(frmBrarobexMain));
            // Names and sizes pair up by position, so a single size that differs or a missing file
            // makes the whole check false.
            Assert.True((bool)Ui.Call(main, "CheckRoms", "rule1.zip,rule2.zip", "10,20", "sgroms"));
            Assert.False((bool)Ui.Call(main, "CheckRoms", "rule1.zip,rule2.zip", "10,21", "sgroms"));
            Assert.False((bool)Ui.Call(main, "CheckRoms", "rule1.zip,missing.zip", "10,20", "sgroms"));
        }
    }
}
