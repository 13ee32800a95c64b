/*
 * Checks the add-in's PowerPoint ribbon against the add-in's code. One test matches the markup's
 * onAction names to the callback methods in both directions, and the other asks GetRibbonImage for
 * every image id it handles and for one it does not.
 */
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Xunit;
using Office = Microsoft.Office.Core;

namespace OneKeyTools_WPS.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void EveryOnActionNamesAPublicCallbackAndEveryCallbackHasAControl()
        {
            // The markup is parsed as XML so that elements at any depth can be searched for
            // onAction.
            XDocument ui = XDocument.Parse(new Host().Addin.GetCustomUI("Microsoft.PowerPoint.Presentation"));
            // Distinct collapses buttons that share a callback, and sorting lets the two lists be
            // compared as arrays.
            string[] actions = ui.Descendants().Select(e => (string)e.Attribute("onAction")).Where(a => a != null).Distinct().OrderBy(a => a).ToArray();
            // A callback is a public void method declared on WpsPptAddin itself, not inherited,
            // whose only parameter is an IRibbonControl.
            string[] callbacks = typeof(WpsPptAddin).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(m => m.ReturnType == typeof(void) && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(Office.IRibbonControl) }))
                .Select(m => m.Name).OrderBy(n => n).ToArray();
            // Without this check, empty markup and an empty method list would still compare equal.
            Assert.NotEmpty(callbacks);
            // Equal sorted arrays rule out both an onAction with no method and a callback that no
            // control uses.
            Assert.Equal(callbacks, actions);
        }

        [Fact]
        public void GetRibbonImageGivesAnImageForEveryIdItKnowsAndNullForOthers()
        {
            WpsPptAddin addin = new Host().Addin;
            // The ids of GetRibbonImage's switch; each is read through the embedded resources.
            string known = "Mn_About AboutOK InsertShapes TextInput Mu_Delete Mu_SizeChange Mu_AlignChange Mu_RotationChange Check Mu_Copy " +
                "Mu_Text Duplicate Mu_WeltColor Mu_SolidGradient Mu_ShowColor ColorPicker Mu_ColorMove OKFast Mu_PicBlending PicFillShape " +
                "Mu_PicEffect Mu_Slide2Pic Convert2PNG GIFTool Mu_SplitLine Mu_SpecialSel Mu_AboutPaste Mu_AideFunctions Mu_Audio " +
                "Mu_DocumentDeal CrossPagesAdie LockAspectRatio EnhancedRotation PicChannelsSplit Darken Lighten Overlay Mu_BatchReplace " +
                "DigitalClock DeleteShapes DeleteAnimations DeletePictures SameSize RandomSize EnhancedAlign ScreenSize SameRotation TextUnite " +
                "ParagraphSplit WordsSplit NotesDelete SameColor WeltHSL RandomColor Gradient2Solid GradientSame GradientDivide GradientRemove " +
                "Fill2Shadow Text2Shadow PicInPic ShapeCutPic ShapeGetPixel Convert2PNG2 Export2PNG DivideLine LTLine V3Line DeleteLine SelSize " +
                "SelFillType InverseSel AudioSplit AudioRecord Mu_PickUpSlides Mu_CombineSlides";
            foreach (string id in known.Split(' '))
            {
                // The id is the assertion message, so a failure names the control whose image is
                // missing.
                Assert.True(addin.GetRibbonImage(new Office.RibbonControl(id)) != null, id);
            }
            // An id outside the switch must give null.
            Assert.Null(addin.GetRibbonImage(new Office.RibbonControl("NoSuchControl")));
        }
    }
}
