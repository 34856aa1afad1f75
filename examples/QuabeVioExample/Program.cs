/*
 * Drives a small frame model through QuabeVio's St7APICall: three nodes and two beams are set,
 * saved, the file closed and reopened, and what the reopened model holds is printed. Where the FEM
 * program's St7API.DLL lives is the host's business, so the DllImport name is pointed here at the
 * library beside this program: the stand-in built from stubs/St7API. Usage: QuabeVioExample
 * <model file>.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using QuabeVio.SolnoLorSt7API;

namespace QuabeVioExample
{
    public class Program
    {
        /// <summary>
        /// Entity numbers of the stand-in in stubs/St7API, as St7GetTotal and the element calls take them.
        /// </summary>
        public const int EntityNode = 1, EntityBeam = 2;

        /// <summary>
        /// Resolves St7APICall.addressOfStraus7API to libSt7API.so beside this program.
        /// </summary>
        public static void UseSt7APIStandIn()
        {
            NativeLibrary.SetDllImportResolver(typeof(St7APICall).Assembly, (name, assembly, searchPath) =>
                name == St7APICall.addressOfStraus7API
                    ? NativeLibrary.Load(Path.Combine(AppContext.BaseDirectory, "libSt7API.so"))
                    : IntPtr.Zero);
        }

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: QuabeVioExample <model file>");
                return 1;
            }
            UseSt7APIStandIn();

            const int uID = 1;
            string file = Path.GetFullPath(args[0]);
            string scratch = Path.GetTempPath();
            double[][] nodes = { new double[] { 0, 0, 0 }, new double[] { 4, 0, 0 }, new double[] { 4, 3, 0 } };

            Check("St7Init", St7APICall.St7Init());
            Check("St7NewFile", St7APICall.St7NewFile(uID, file, scratch));
            for (int n = 0; n < nodes.Length; n++)
                Check("St7SetNodeXYZ", St7APICall.St7SetNodeXYZ(uID, n + 1, ref nodes[n][0]));
            int[] beam1 = { 1, 2 }, beam2 = { 2, 3 };
            Check("St7SetElementConnection", St7APICall.St7SetElementConnection(uID, EntityBeam, 1, 1, ref beam1[0]));
            Check("St7SetElementConnection", St7APICall.St7SetElementConnection(uID, EntityBeam, 2, 1, ref beam2[0]));
            Check("St7SaveFile", St7APICall.St7SaveFile(uID));
            Check("St7CloseFile", St7APICall.St7CloseFile(uID));

            Check("St7OpenFile", St7APICall.St7OpenFile(uID, file, scratch));
            int totalNodes = 0, totalBeams = 0;
            Check("St7GetTotal", St7APICall.St7GetTotal(uID, EntityNode, ref totalNodes));
            Check("St7GetTotal", St7APICall.St7GetTotal(uID, EntityBeam, ref totalBeams));
            Console.WriteLine("Model {0}: {1} nodes, {2} beams", file, totalNodes, totalBeams);

            double[] xyz = new double[3];
            for (int n = 1; n <= totalNodes; n++)
            {
                Check("St7GetNodeXYZ", St7APICall.St7GetNodeXYZ(uID, n, ref xyz[0]));
                Console.WriteLine("  node {0}: {1} {2} {3}", n, xyz[0], xyz[1], xyz[2]);
            }
            int[] connection = new int[2];
            for (int b = 1; b <= totalBeams; b++)
            {
                Check("St7GetElementConnection", St7APICall.St7GetElementConnection(uID, EntityBeam, b, ref connection[0]));
                Console.WriteLine("  beam {0}: nodes {1} {2}", b, connection[0], connection[1]);
            }
            int missing = St7APICall.St7GetNodeXYZ(uID, 99, ref xyz[0]);
            Console.WriteLine("St7GetNodeXYZ of node 99 returns {0}: {1}", missing, ErrorString(missing));
            Check("St7CloseFile", St7APICall.St7CloseFile(uID));
            return 0;
        }

        private static void Check(string call, int result)
        {
            if (result != 0)
                throw new InvalidOperationException(call + " returned " + result + ": " + ErrorString(result));
        }

        /// <summary>
        /// The API's description of an error code.
        /// </summary>
        private static string ErrorString(int iErr)
        {
            StringBuilder text = new StringBuilder(256);
            St7APICall.St7GetAPIErrorString(iErr, text, text.Capacity);
            return text.ToString();
        }
    }
}
