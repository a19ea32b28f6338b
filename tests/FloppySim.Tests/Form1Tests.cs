/*
 * Drives Form1 through its buttons and checks the colour of each PictureBox, keyed by its
 * location, against an expected layout. Each test gets a new form and a 100 ms timer that closes
 * and records every other open form, so modal message boxes neither block a click nor go
 * uncounted. Solved gives the start layout, and the turn tests build their expectations from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FloppySim.Tests
{
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();
        private readonly Timer boxCloser = new Timer { Interval = 100 };
        private readonly HashSet<Form> boxesShown = new HashSet<Form>();

        public Form1Tests()
        {
            // MessageBox.Show is modal: close every box the form opens and remember it.
            boxCloser.Tick += (sender, e) =>
            {
                // ToList copies the open forms first, because closing a form changes
                // Application.OpenForms while it is being looped over.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    // A HashSet counts a box only once, even if more than one tick sees it.
                    boxesShown.Add(box);
                    box.Close();
                }
            };
            boxCloser.Start();
            form.Show();
        }

        public void Dispose()
        {
            boxCloser.Dispose();
            form.Dispose();
        }

        // The colour of every square the form drew, by its place.
        private Dictionary<Point, Color> Squares()
        {
            // Keying by location makes the comparison ignore control order. ToDictionary throws if
            // two squares share a location.
            return form.Controls.OfType<PictureBox>().ToDictionary(p => p.Location, p => p.BackColor);
        }

        private void Click(string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        private static Dictionary<Point, Color> Solved()
        {
            var solved = new Dictionary<Point, Color>();
            foreach (int a in new[] { 30, 50, 90, 130, 170 })
                foreach (int b in new[] { 50, 90, 130 })
                {
                    // For example, a=30 and b=50 gives (50,30) Gray and (30,50) Green. That makes
                    // 15 squares here plus 6 edge squares, 21 in all.
                    solved[new Point(b, a)] = a == 30 ? Color.Gray : a == 170 ? Color.Black : Color.Red;
                    if (a == 30) solved[new Point(a, b)] = Color.Green;
                    if (a == 170) solved[new Point(a, b)] = Color.Blue;
                }
            return solved;
        }

        [Fact]
        public void StartShowsTheSolvedCube()
        {
            Assert.Equal(Solved(), Squares());
        }

        // row: true for a row (B, F), false for a column (R, L); at: that row's or column's place.
        [Theory]
        [InlineData("btnB", true, 50)]
        [InlineData("btnR", false, 130)]
        [InlineData("btnF", true, 130)]
        [InlineData("btnL", false, 50)]
        public void EachButtonTurnsOnlyItsOwnSide(string button, bool row, int at)
        {
            // For btnR (column at 130), along=30 maps to (130,30).
            Func<int, Point> onSide = along => row ? new Point(along, at) : new Point(at, along);
            var solved = Solved();
            var expected = new Dictionary<Point, Color>(solved);
            foreach (int along in new[] { 50, 90, 130 }) expected[onSide(along)] = Color.Yellow;
            // The side's two end squares swap. For btnB, (30,50) expects Blue and (170,50) expects
            // Green.
            expected[onSide(30)] = solved[onSide(170)];
            expected[onSide(170)] = solved[onSide(30)];

            Click(button);

            Assert.Equal(expected, Squares());
        }

        [Fact]
        public void SolvedShowsOnlyWhenTheCubeIsBack()
        {
            Click("btnR");
            Assert.Empty(boxesShown);

            // A second R turn brings the cube back, so exactly one box is expected.
            Click("btnR");
            Assert.Single(boxesShown);
            Assert.Equal(Solved(), Squares());
        }

        [Fact]
        public void MixScramblesAndReusesItsTable()
        {
            Click("btnMix");
            var mixed = Squares();
            Assert.NotEqual(Solved(), mixed);

            Click("btnMix");
            Assert.NotEqual(mixed, Squares());
        }
    }
}
