/*
 * The test drives St7APICall through a full save-and-reopen cycle on a temporary .st7 file, always
 * under file number 3. It initialises the API, creates the file, sets two nodes and one beam, then
 * saves and closes the file. It reopens the file and reads back the entity totals, a node's
 * coordinates and the beam connection. Every call returns 0 on success and a nonzero code on
 * failure, and the test checks both outcomes.
 */
using System;
using System.IO;
using System.Text;
using QuabeVio.SolnoLorSt7API;
using QuabeVioExample;
using Xunit;

namespace Tests
{
    public class QuabeVioTests
    {
        [Fact]
        public void SavedAndReopenedModelGivesBackItsNodesAndBeams()
        {
            Program.UseSt7APIStandIn();
            string file = Path.Combine(Path.GetTempPath(), "quabevio-" + Guid.NewGuid() + ".st7");
            string scratch = Path.GetTempPath();
            // The API takes each array through a reference to its first element and reads or
            // writes three coordinates from there.
            double[] a = { 0, 0, 0 }, b = { 2.5, -1, 0.125 };
            // A beam from node 2 to node 1; reading it back must keep that order.
            int[] beam = { 2, 1 };
            try
            {
                Assert.Equal(0, St7APICall.St7Init());
                Assert.Equal(0, St7APICall.St7NewFile(3, file, scratch));
                Assert.Equal(0, St7APICall.St7SetNodeXYZ(3, 1, ref a[0]));
                Assert.Equal(0, St7APICall.St7SetNodeXYZ(3, 2, ref b[0]));
                // A connection to node 9, which was never set, is rejected, while the valid one
                // below succeeds.
                Assert.NotEqual(0, St7APICall.St7SetElementConnection(3, Program.EntityBeam, 1, 1, ref new[] { 1, 9 }[0]));
                Assert.Equal(0, St7APICall.St7SetElementConnection(3, Program.EntityBeam, 1, 1, ref beam[0]));
                Assert.Equal(0, St7APICall.St7SaveFile(3));
                Assert.Equal(0, St7APICall.St7CloseFile(3));
                // Saving fails once file 3 has been closed.
                Assert.NotEqual(0, St7APICall.St7SaveFile(3));

                Assert.Equal(0, St7APICall.St7OpenFile(3, file, scratch));
                int nodes = 0, beams = 0;
                double[] xyz = new double[3];
                int[] connection = new int[2];
                Assert.Equal(0, St7APICall.St7GetTotal(3, Program.EntityNode, ref nodes));
                Assert.Equal(0, St7APICall.St7GetTotal(3, Program.EntityBeam, ref beams));
                Assert.Equal(0, St7APICall.St7GetNodeXYZ(3, 2, ref xyz[0]));
                Assert.Equal(0, St7APICall.St7GetElementConnection(3, Program.EntityBeam, 1, ref connection[0]));
                Assert.Equal(2, nodes);
                Assert.Equal(1, beams);
                Assert.Equal(b, xyz);
                Assert.Equal(beam, connection);
                // The text of an error code comes back through the caller's buffer.
                StringBuilder error = new StringBuilder(64);
                // The error code from asking for node 3, which does not exist, goes straight to
                // St7GetAPIErrorString, which writes the message into the builder within its
                // capacity.
                Assert.Equal(0, St7APICall.St7GetAPIErrorString(St7APICall.St7GetNodeXYZ(3, 3, ref xyz[0]), error, error.Capacity));
                Assert.Equal("Node not found", error.ToString());
                // Beam 2 was never created, so asking for its connection fails.
                Assert.NotEqual(0, St7APICall.St7GetElementConnection(3, Program.EntityBeam, 2, ref connection[0]));
                Assert.Equal(0, St7APICall.St7CloseFile(3));
            }
            finally
            {
                // Runs even when an assertion fails; the scratch folder is the shared temp path
                // and is left alone.
                File.Delete(file);
            }
        }
    }
}
