/*
 * Checks how the form maps settings text to its controls and back, and how SettingsMngr reads and
 * writes settings files. A FormSession opens on the given settings text. Known keys land in
 * checkboxes and text boxes, and unknown keys land in the name-value list. Checkbox changes switch
 * other controls on and off. SettingsMngr reads a file into a table mapping each key to an
 * ArrayList of values, and what it writes reads back unchanged.
 */
using System.Collections;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FileDepUI.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void StartPutsKnownKeysInControlsAndOthersInTheList()
        {
            using (FormSession s = new FormSession(
                "PROJECT_PATH=/src/proj\nRUN_PREPROCESSOR=YES\nUSE_INPUT_FILE_NAME=NO\nCONSIDER_TYPE_DEPENDENCY=NO\nINCLUDE_DIR=/usr/include\n"))
            {
                Assert.Equal("/src/proj", s.Get<TextBox>("ProjectRootFolderTB").Text);
                // YES checks the box, and the checked box enables the extra preprocessing group.
                Assert.True(s.Get<CheckBox>("RunPreProcCB").Checked);
                Assert.True(s.Get<GroupBox>("PreprocessingExtraGB").Enabled);
                // NO leaves the box unchecked and the input file name box disabled.
                Assert.False(s.Get<CheckBox>("UseInputFileCheckBox").Checked);
                Assert.False(s.Get<TextBox>("InputFileNameTB").Enabled);
                Assert.False(s.Get<CheckBox>("IncludeTypesCheckBox").Checked);
                // OUTPUT_PATH is absent, so the output folder box shows ".".
                Assert.Equal(".", s.Get<TextBox>("OutPutFolderNameTB").Text);
                // INCLUDE_DIR has no control of its own, so it goes into the list as one
                // "NAME=value" entry.
                Assert.Equal(new object[] { "INCLUDE_DIR=/usr/include" }, s.Get<ListBox>("ParaNameValueListBox").Items.Cast<object>());
            }
        }

        [Fact]
        public void SaveWritesEveryKeyAndTheListToTheFileAndToSettingsTxt()
        {
            // A line without '=' is passed over, and the settings after it still load and save.
            using (FormSession s = new FormSession("OUTPUT_PATH=/out\nno equals sign\nINCLUDE_DIR=/usr/include\n"))
            {
                s.Get<TextBox>("SettingsFileNameTB").Text = "other.txt";
                s.Get<CheckBox>("IncludeGlobalFuncCheckBox").Checked = true;
                // Saving writes both to the file named in SettingsFileNameTB and to settings.txt,
                // as the loop below checks; both names resolve against the current directory.
                s.Click("SavePSettingsButton");

                foreach (string file in new string[] { "other.txt", "settings.txt" })
                {
                    Hashtable saved = new SettingsMngr().readSettings(file);
                    // The twenty keys are the control settings plus INCLUDE_DIR from the list; the
                    // line without '=' adds none.
                    Assert.Equal(20, saved.Count);
                    Assert.Equal("/out", ((ArrayList)saved["OUTPUT_PATH"])[0]);
                    Assert.Equal("YES", ((ArrayList)saved["CONSIDER_GLOBAL_FUNCTION_DEPENDENCY"])[0]);
                    // RUN_PREPROCESSOR was never given, and its unchecked box saves as NO.
                    Assert.Equal("NO", ((ArrayList)saved["RUN_PREPROCESSOR"])[0]);
                    Assert.Equal("/usr/include", ((ArrayList)saved["INCLUDE_DIR"])[0]);
                    // An empty control still saves its key, with an empty value.
                    Assert.Equal("", ((ArrayList)saved["COMPILER_OPTIONS"])[0]);
                }
            }
        }

        [Fact]
        public void AddAppendsAnEntryAndSelectingOneFillsNameAndValue()
        {
            using (FormSession s = new FormSession("LIB=/usr/lib\n"))
            {
                ListBox list = s.Get<ListBox>("ParaNameValueListBox");
                s.Get<TextBox>("ParamNameTB").Text = "INCLUDE_DIR";
                s.Get<TextBox>("ParamValueTB").Text = "/usr/include";
                // The new entry goes at the end of the list as "NAME=value".
                s.Click("AddNewPramNameValue");
                Assert.Equal(new object[] { "LIB=/usr/lib", "INCLUDE_DIR=/usr/include" }, list.Items.Cast<object>());

                // Selecting an entry splits it back at '=' into the name and value boxes.
                list.SelectedIndex = 0;
                Assert.Equal("LIB", s.Get<TextBox>("ParamNameTB").Text);
                Assert.Equal("/usr/lib", s.Get<TextBox>("ParamValueTB").Text);
            }
        }

        [Fact]
        public void UseInputFileAndRunPreprocessorSwitchTheirControls()
        {
            using (FormSession s = new FormSession("USE_INPUT_FILE_NAME=NO\nRUN_PREPROCESSOR=NO\n"))
            {
                // RUN_PREPROCESSOR=NO starts the form with the extra preprocessing group disabled.
                Assert.False(s.Get<GroupBox>("PreprocessingExtraGB").Enabled);
                // Checking the box switches from the project folder to the input file list: the
                // list and shared path boxes enable, and the project folder box and its browse
                // button disable.
                s.Get<CheckBox>("UseInputFileCheckBox").Checked = true;
                Assert.True(s.Get<TextBox>("InputFileNameTB").Enabled);
                Assert.True(s.Get<TextBox>("SharedPathTB").Enabled);
                Assert.False(s.Get<TextBox>("ProjectRootFolderTB").Enabled);
                Assert.False(s.Get<Button>("BrowseProjectFolderButton").Enabled);

                // Unchecking reverses each of these switches.
                s.Get<CheckBox>("UseInputFileCheckBox").Checked = false;
                Assert.False(s.Get<Button>("BrowseInputFileButton").Enabled);
                Assert.True(s.Get<TextBox>("ProjectRootFolderTB").Enabled);

                s.Get<CheckBox>("RunPreProcCB").Checked = true;
                Assert.True(s.Get<GroupBox>("PreprocessingExtraGB").Enabled);
            }
        }
    }

    public class SettingsMngrTests
    {
        [Fact]
        public void ReadSkipsCommentsAndEmptyLinesSplitsAtFirstEqualsAndKeepsRepeatsOnce()
        {
            // GetTempFileName creates an empty file, which WriteAllText then overwrites.
            string file = Path.GetTempFileName();
            // OPTS has a second '=' inside its value, and LIB is given three times with /a
            // repeated.
            File.WriteAllText(file, "// a comment\n\nOPTS=-DX=1\nLIB=/a\nLIB=/b\nLIB=/a\n");
            Hashtable read = new SettingsMngr().readSettings(file);
            File.Delete(file);

            Assert.Equal(new string[] { "LIB", "OPTS" }, read.Keys.Cast<string>().OrderBy(k => k));
            // Only the first '=' splits the line, so "-DX=1" is kept whole.
            Assert.Equal(new object[] { "-DX=1" }, ((ArrayList)read["OPTS"]).ToArray());
            // Values keep first-seen order, and the repeated /a is kept once.
            Assert.Equal(new object[] { "/a", "/b" }, ((ArrayList)read["LIB"]).ToArray());
        }

        [Fact]
        public void WrittenSettingsReadBackTheSame()
        {
            string file = Path.GetTempFileName();
            Hashtable settings = new Hashtable();
            settings.Add("LIB", new ArrayList(new string[] { "/a", "/b" }));
            // This checks that an empty value survives the round trip as one empty string, not as
            // a missing entry.
            settings.Add("OPTS", new ArrayList(new string[] { "" }));
            new SettingsMngr().writeSettings(file, settings);
            Hashtable read = new SettingsMngr().readSettings(file);
            File.Delete(file);

            Assert.Equal(2, read.Count);
            Assert.Equal(new object[] { "/a", "/b" }, ((ArrayList)read["LIB"]).ToArray());
            Assert.Equal(new object[] { "" }, ((ArrayList)read["OPTS"]).ToArray());
        }
    }
}
