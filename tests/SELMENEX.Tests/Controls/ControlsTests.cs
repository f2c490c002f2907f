using System;
using System.Windows.Forms;
using SYNORO.Controls;
using SYNORO.Forms;
using Xunit;

namespace SELMENEX.Tests.Controls
{
    public class ControlsTests
    {
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void LabeledSliderRaisesValueChanged()
        {
            using (var slider = new LabeledSlider { Minimum = 3, Maximum = 16, Value = 6 })
            {
                int seen = 0;
                slider.ValueChanged += (o, e) => seen = slider.Value;
                slider.Value = 9;
                Assert.Equal(9, seen);
            }
        }

        [Fact]
        public void GotoRaDecFormSendsTheEnteredPositionInRadians()
        {
            using (var form = new GotoRaDecForm())
            {
                double ra = 0, dec = 0;
                bool stopped = false;
                form.GotoSelected += (r, d) => { ra = r; dec = d; };
                form.StopSelected += () => stopped = true;
                form.Show();
                Find<TextBox>(form, "textBoxRa").Text = "05:34:31.9";
                Find<TextBox>(form, "textBoxDec").Text = "-22:00:52";
                Find<Button>(form, "buttonGoto").PerformClick();
                Find<Button>(form, "buttonStop").PerformClick();
                Assert.Equal((5 + 34 / 60.0 + 31.9 / 3600) * Math.PI / 12, ra, 9);
                Assert.Equal(-(22 + 52 / 3600.0) * Math.PI / 180, dec, 9);
                Assert.True(stopped);
            }
        }

        [Fact]
        public void GotoRaDecFormRefusesAnEmptyOrBadField()
        {
            using (var form = new GotoRaDecForm())
            {
                int gotos = 0;
                form.GotoSelected += (r, d) => gotos++;
                form.Show();
                Label error = Find<Label>(form, "labelError");
                Find<TextBox>(form, "textBoxDec").Text = "+10:00:00";
                Find<Button>(form, "buttonGoto").PerformClick();
                Assert.StartsWith("RA", error.Text);
                Find<TextBox>(form, "textBoxRa").Text = "12:00:00";
                Find<TextBox>(form, "textBoxDec").Text = "north";
                Find<Button>(form, "buttonGoto").PerformClick();
                Assert.StartsWith("Dec", error.Text);
                Assert.Equal(0, gotos);
            }
        }
    }
}
