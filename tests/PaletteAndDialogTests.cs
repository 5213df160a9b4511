/*
 * 003 ValleZo's windows: the design palette (modeless, its buttons queue commands for the host's
 * command line), the About window and the basin and display settings dialogs, run from their
 * commands in the host.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class PaletteAndDialogTests : HostTest
    {
        private const string Variables = @"HKEY_CURRENT_USER\Software\PrideRa\ApplicationVariables";

        public PaletteAndDialogTests() { Open("TINSURFACE EG 0,0,1 1,0,1 0,1,1\nTINSURFACE Zeta\n", "ValleZo"); }

        private static Form Shown(string typeName)
        {
            return Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == typeName && f.Visible);
        }

        private string Click(Form form, params string[] buttons)
        {
            foreach (string button in buttons) Find<Button>(form, button).PerformClick();
            return Type();
        }

        [Fact]
        public void AseSurfaceMgtPaletteQueuesItsCommandsWhileTypedCommandsRun()
        {
            Registry.SetValue(Variables, "ActiveDataPath", Folder);
            Assert.Contains("; error: no function definition: CHECK_AUTH", Type("AseSurfaceMgt"));
            Assert.Equal(Folder, ValleZo.AseDesign.sDataPath);
            Form palette = Shown("AseDesign");
            Assert.Contains("contains 0 alignments, 0 sites and 2 surfaces.", Type("acCivil3dInfo"));

            Assert.Contains("Unknown command \"DIALOG_DESIGN_MARKERS\".", Click(palette, "btnPrefsDesignMarkers"));
            string message = null;
            WhenMessage(text => message = text);
            Assert.Contains("Unknown command \"DATA_DEFINE_GB_L1-IB\".", Click(palette, "btnPavingFeatureGradeBreak", "btnPavingL1", "btnPavingModeDefine", "btnPavingApplySelections"));
            Assert.Equal("1) GB\r\n2) L1\r\n3) Define", message);
            WhenMessage(text => message = text);
            Assert.Contains("Unknown command \"DATA_DISPLAY_GRADE-BREAK_CL\".", Click(palette, "btnPavingCL", "btnPavingModeDisplay", "btnPavingApplySelections"));
            WhenMessage(text => message = text);
            Assert.Equal("", Click(palette, "btnPavingFeatureIntersection", "btnPavingModeDefine", "btnPavingApplySelections").Trim());
            Assert.Equal("1) IX\r\n2) CL\r\n3) Define", message);
            WhenMessage(text => message = text);
            Assert.Equal("", Click(palette, "btnPavingFeatureOnGrade", "btnPavingApplySelections").Trim());
            Assert.Equal("1) OG\r\n2) CL\r\n3) Define", message);
            Assert.Contains("Unknown command \"DATA_EDIT_BC-HT\".", Click(palette, "btnPavingModeEdit"));

            WhenShown("AseSurfacesLibrary", list =>
            {
                Find<ListBox>(list, "lbxSurfaceNames").SelectedIndex = 1;
                Find<Button>(list, "btnSurfaceListOK").PerformClick();
            });
            Click(palette, "btnPrefsSurfaceModels");
            Assert.Equal("Zeta", File.ReadAllText(Path.Combine(Folder, "AseVolumesBaseSurface.txt")).Trim());
        }

        [Fact]
        public void AboutAse12ShowsTheStoredValuesElsePlaceholders()
        {
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\PrideRa\AboutASE", "clientName", "Valle Paving");
            Type("AboutAse12");
            Form about = Shown("AboutAse12");
            Assert.Equal("Valle Paving", Find<Label>(about, "lblClientName").Text);
            Assert.Equal("<build>", Find<Label>(about, "lblBuild").Text);
        }

        [Fact]
        public void BasinDialogsShowAndStoreTheirValues()
        {
            string[] shown = null;
            WhenShown("AseBasins", form =>
            {
                shown = new[] { "txtBasinId", "txtLowReferenceElevation", "txtSlopeLabelTopBankOffset", "txtSlopeLabelHeight",
                                "txtSlopeLabelRotation", "txtFreeBoard", "txtBasinDepth", "txtBasinSlope" }.Select(name => Find<TextBox>(form, name).Text).ToArray();
                Find<TextBox>(form, "txtBasinDepth").Text = "4.5";
                Find<Button>(form, "btnApply").PerformClick();
            });
            Type("BasinModifySpecsNet");
            Assert.Equal(new[] { "<name>", "0.0", "7.0", "2.0", "0", "0.0", "3.0", "4" }, shown);
            Assert.Equal("4.5", Registry.GetValue(Variables, "basinDepth", null));

            WhenShown("BasinOverrides", form =>
            {
                shown = new[] { Find<TextBox>(form, "txtOverrideSlope").Text, Find<TextBox>(form, "txtOverrideRadius").Text };
                Find<TextBox>(form, "txtOverrideRadius").Text = "30";
                Find<Button>(form, "btnApply").PerformClick();
            });
            Type("BasinOverridesAddDialog");
            Assert.Equal(new[] { "4", "25" }, shown);
            Assert.Equal("30", Registry.GetValue(Variables, "basinOverrideRadius", null));
        }

        [Fact]
        public void DisplaySettingsDialogOpensAndCloses()
        {
            foreach (string command in new[] { "DIALOG_DEFINITION_DisplaySettings", "ProtoTypeDialog" })
            {
                string title = null;
                WhenShown("AseDisplaySettings", form => { title = form.Text; Find<Button>(form, "btnClose").PerformClick(); });
                Type(command);
                Assert.Equal("ASE Display Settings", title);
            }
        }
    }
}
