/*
 * Simulates a puzzle of four corner pieces and four flippable edges drawn as coloured boxes, where
 * each of four buttons swaps two neighbouring corners and flips the edge between them. The live
 * state is the corners and edges arrays; only doMove changes them, and updateDisplay redraws them
 * and checks for the solved string. On the first Mix, a breadth-first search over 8-character
 * position strings records the first move sequence found for each position, grouped by sequence
 * length. Mix then replays one stored sequence of 5 to 8 moves on the live state. Form1_Load must
 * run before any button, since it creates the boxes and the depth lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FloppySim
{
    public partial class Form1 : Form
    {
        private PictureBox[] guiCorners = new PictureBox[4];
        private PictureBox[] guiEdges = new PictureBox[4];
        private PictureBox[,] cornerBits = new PictureBox[4, 4];
        private PictureBox[] edgeBits = new PictureBox[4];
        private PictureBox guiCentre = new PictureBox();
        /// <summary>
        /// Row 0 gives corner slots clockwise from top left, row 1 gives edge slots top, right,
        /// bottom, left; index i in either row is the slot number used by corners, edges and move
        /// axes, so edge slot k lies between the two corner slots that axis k swaps.
        /// </summary>
        private Point[,] guiLocations = { { new Point(50, 50), new Point(130, 50), new Point(130, 130), new Point(50, 130) }, { new Point(90, 50), new Point(130, 90), new Point(90, 130), new Point(50, 90) } };
        /// <summary>
        /// The edge strips are drawn outside each edge slot and keep their fixed colours;
        /// updateDisplay never changes them.
        /// </summary>
        private Point[] edgeBitLocations = { new Point(90, 30), new Point(170, 90), new Point(90, 170), new Point(30, 90) };
        private Size[] edgeSize = { new Size(30, 10), new Size(10, 30), new Size(30, 10), new Size(10, 30) };
        private Color[] edgeBitColours = { Color.Gray, Color.Blue, Color.Black, Color.Green };
        /// <summary>
        /// Indexed [piece, slot, part], where part 0 is the main square, 1 the horizontal strip and
        /// 2 the vertical strip; for example, piece 0 in slot 0 shows Red, but after axis 0 moves
        /// it into slot 1 it shows ColorMap[0,1,0], Yellow.
        /// </summary>
        private Color[, ,] ColorMap = {{ { Color.Red, Color.Gray, Color.Green } , { Color.Yellow, Color.Gray, Color.Green },
                                 { Color.Red, Color.Gray, Color.Green }, { Color.Yellow, Color.Gray, Color.Green } },
                                { { Color.Yellow, Color.Gray, Color.Blue }, { Color.Red, Color.Gray, Color.Blue }, 
                                 { Color.Yellow, Color.Gray, Color.Blue}, { Color.Red, Color.Gray, Color.Blue } },
                                { { Color.Red, Color.Black, Color.Blue }, { Color.Yellow, Color.Black, Color.Blue }, 
                                 { Color.Red, Color.Black, Color.Blue}, { Color.Yellow, Color.Black, Color.Blue } }, 
                                { { Color.Yellow, Color.Black, Color.Green }, { Color.Red, Color.Black, Color.Green }, 
                                 { Color.Yellow, Color.Black, Color.Green}, { Color.Red, Color.Black, Color.Green } } };
        /// <summary>
        /// Index 0 is the horizontal strip above or below the corner slot, index 1 the vertical
        /// strip beside it.
        /// </summary>
        private Point[,] cornerBitLocations = { { new Point(50, 30), new Point(30, 50) }, { new Point(130, 30), new Point(170, 50) }, 
                                                { new Point(130, 170), new Point(170, 130) }, { new Point(50, 170), new Point(30, 130) } };
        /// <summary>
        /// mapPositions[axis, i] is the slot whose piece moves into slot i; each row swaps exactly
        /// two slots, so every move undoes itself when repeated.
        /// </summary>
        private int[,] mapPositions = { { 1, 0, 2, 3 }, { 0, 2, 1, 3 }, { 0, 1, 3, 2 }, { 3, 1, 2, 0 } };
        /// <summary>
        /// corners[i] is the piece number in slot i; edges[i] is 0 or 1, shown as Red or Yellow.
        /// </summary>
        private int[] corners = { 0, 1, 2, 3 }, edges = new int[4];
        private Random rnd = new Random();
        /// <summary>
        /// Corners are written as the letters a to d and edges as digits; the search only reorders
        /// or toggles these characters.
        /// </summary>
        private string solvedPosition = "abcd0000";
        /// <summary>
        /// Maps a position string to the axis digits that reach it from solvedPosition, for example
        /// "bacd1000" to "0".
        /// </summary>
        private Dictionary<String, String> moveTable = new Dictionary<string, string>();
        /// <summary>
        /// positionsAtDepth[d] lists positions whose stored sequence has length d, for d from 0 to
        /// 8.
        /// </summary>
        private List<String>[] positionsAtDepth = new List<String>[9];


        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The corners are copied first because later slots read pieces that earlier iterations
        /// overwrite; for example, with corners {0,1,2,3}, axis 3 gives {3,1,2,0} and flips
        /// edges[3].
        /// </summary>
        private void doMove(int axis)
        {
            int[] temp = new int[4];
            Array.Copy(corners, 0, temp, 0, 4);

            for (int i = 0; i < 4; ++i)
            {
                corners[i] = temp[mapPositions[axis, i]];
            }

            if (edges[axis] == 0) edges[axis] = 1;
            else edges[axis] = 0;
        }

        /// <summary>
        /// Builds the solved layout by drawing piece i in slot i, so the initial colours match
        /// ColorMap[i, i, part].
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < 4; ++i)
            {
                guiCorners[i] = new PictureBox();
                guiCorners[i].BorderStyle = BorderStyle.FixedSingle;
                guiCorners[i].Size = new Size(30, 30);
                guiCorners[i].Location = guiLocations[0, i];
                guiCorners[i].BackColor = Color.Red;
                this.Controls.Add(guiCorners[i]);

                guiEdges[i] = new PictureBox();
                guiEdges[i].BorderStyle = BorderStyle.FixedSingle;
                guiEdges[i].Size = new Size(30, 30);
                guiEdges[i].Location = guiLocations[1, i];
                guiEdges[i].BackColor = Color.Red;
                this.Controls.Add(guiEdges[i]);

                edgeBits[i] = new PictureBox();
                edgeBits[i].BorderStyle = BorderStyle.FixedSingle;
                edgeBits[i].Size = edgeSize[i];
                edgeBits[i].Location = edgeBitLocations[i];
                edgeBits[i].BackColor = edgeBitColours[i];
                this.Controls.Add(edgeBits[i]);

                cornerBits[i, 0] = new PictureBox();
                cornerBits[i, 0].BorderStyle = BorderStyle.FixedSingle;
                cornerBits[i, 0].BackColor = ColorMap[i, i, 1];
                cornerBits[i, 0].Size = new Size(30,10);
                cornerBits[i, 0].Location = cornerBitLocations[i, 0];
                this.Controls.Add(cornerBits[i, 0]);


                cornerBits[i, 1] = new PictureBox();
                cornerBits[i, 1].BorderStyle = BorderStyle.FixedSingle;
                cornerBits[i, 1].BackColor = ColorMap[i, i, 2];
                cornerBits[i, 1].Size = new Size(10, 30);
                cornerBits[i, 1].Location = cornerBitLocations[i, 1];
                this.Controls.Add(cornerBits[i, 1]);
            }

            guiCentre = new PictureBox();
            guiCentre.Size = new Size(30, 30);
            guiCentre.Location = new Point(90, 90);
            guiCentre.BackColor = Color.Red;
            this.Controls.Add(guiCentre);

           
            // These lists must exist before calculateGodsAlgorithm adds to them.
            for (int i = 0; i < 9; ++i)
            {
                positionsAtDepth[i] = new List<string>();
            }
        }

        private void updateDisplay()
        {
            for(int i = 0; i < 4; ++i)
            {
                // The colour depends on both the piece and the slot it now occupies.
                guiCorners[i].BackColor = ColorMap[corners[i], i, 0];
                cornerBits[i, 0].BackColor = ColorMap[corners[i], i, 1];
                cornerBits[i, 1].BackColor = ColorMap[corners[i], i, 2];
                if (edges[i] == 0) guiEdges[i].BackColor = Color.Red;
                else guiEdges[i].BackColor = Color.Yellow;
            }

            checkSolved();
        }

        private void checkSolved()
        {
            string front = "";
            string back = "";
            for (int ii = 0; ii < 4; ++ii)
            {
                front += Convert.ToString(corners[ii]);
                back += Convert.ToString(edges[ii]);
            }
            // For the start state this gives "0123" + "0000", which is the solved string.
            string position = front + back;
            if (position == "01230000") MessageBox.Show("Solved");
        }

        private void btnB_Click(object sender, EventArgs e)
        {
            doMove(0);
            updateDisplay();
        }

        private void btnR_Click(object sender, EventArgs e)
        {
            doMove(1);
            updateDisplay();
        }

        private void btnF_Click(object sender, EventArgs e)
        {
            doMove(2);
            updateDisplay();
        }

        private void btnL_Click(object sender, EventArgs e)
        {
            doMove(3);
            updateDisplay();
        }

        private void btnMix_Click(object sender, EventArgs e)
        {
            // The table is empty only before the first search, so it is built once and reused on
            // later clicks.
            if (moveTable.Count < 1)
            {
                this.Cursor = Cursors.WaitCursor;
                calculateGodsAlgorithm();
                this.Cursor = Cursors.Default;

            }

            // The upper bound is exclusive, so the length is between 5 and 8.
            int moveCount = rnd.Next(5, 9);
            int algListIndex = rnd.Next(0, positionsAtDepth[moveCount].Count);
            // The sequence is recorded from the solved position but is applied here to whatever
            // the live state currently is.
            string alg = moveTable[positionsAtDepth[moveCount].ElementAt(algListIndex)];

            for(int j = 0; j < alg.Length; ++j)
            {
                doMove(Convert.ToInt32(Convert.ToString(alg[j])));
            }

            updateDisplay();
            

            //call god's algorithm algorithm,
            //do random number of moves of a random length between 5 and 8
            //update display with mix status
            //mix process ends.
        }

        /// <summary>
        /// Permutes the four corner characters and toggles the edge digit for the axis; for
        /// example, axis 0 turns "abcd0000" into "bacd1000".
        /// </summary>
        private string doMoveGA(int axis, string cubeString)
        {
            string modifiedCubeString = "";

            for(int i = 0; i < 8; ++i)
            {
                if (i < 4)
                {
                    modifiedCubeString += Convert.ToString(cubeString[mapPositions[axis, i]]);
                }
                else if (i - 4 == axis)
                {
                    if (Convert.ToInt32(Convert.ToString(cubeString[i])) == 0) modifiedCubeString += "1";
                    else modifiedCubeString += "0";
                }
                else
                {
                    modifiedCubeString += Convert.ToString(cubeString[i]);
                }
            }

            return modifiedCubeString;
        }

        /// <summary>
        /// Expands one position by one move on every axis except the one that produced it, because
        /// repeating that move would only restore the parent.
        /// </summary>
        private void exploreOnwardsFrom(string cubeString)
        {
            //cubeString = corners, then edges each as 4 binary digits (8 chars total). edge is 1 if flipped.

            string pathToGet = moveTable[cubeString];

            //remember move done to get here. can't do again.

            int lastMove = -1;
            if (pathToGet.Length > 0)
            {
                // The last digit of the path is the axis of the most recent move; the solved
                // position has an empty path and keeps -1, so all four axes are tried from it.
                lastMove = Convert.ToInt32(Convert.ToString(pathToGet[pathToGet.Length-1]));
            }

            string newCubeString = cubeString;
            

            for (int moveAxis = 0; moveAxis < 4; ++moveAxis)
            {
                if (moveAxis != lastMove)
                {
                    // The move is applied to newCubeString and then undone at the end of the loop,
                    // so each axis starts from the parent again.
                    newCubeString = doMoveGA(moveAxis, newCubeString);
                    try
                    {
                        // Add throws on a key already present, and the catch leaves the first and
                        // therefore shortest path in place; in that case the depth-list Add is
                        // skipped, so each position appears in only one depth list.
                        moveTable.Add(newCubeString, pathToGet + moveAxis.ToString());
                        positionsAtDepth[pathToGet.Length + 1].Add(newCubeString);

                    }
                    catch(ArgumentException)
                    {
                    }
                    newCubeString = doMoveGA(moveAxis, newCubeString);
                }
            }

        }

        /// <summary>
        /// Runs the search level by level: exploring depth i only appends to depth i+1, so each
        /// list is complete before it is expanded. Depth 8 is filled but never expanded.
        /// </summary>
        private void calculateGodsAlgorithm()
        {                      

            moveTable.Add(solvedPosition, "");

            positionsAtDepth[0].Add(solvedPosition);

            for (int i = 0; i < 8; ++i)
            {
                foreach (String s in positionsAtDepth[i])
                {
                    exploreOnwardsFrom(s);
                }
            }
            
        }
    }
}
