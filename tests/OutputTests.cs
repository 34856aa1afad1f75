/*
 * These tests cover the output side of GarneBex. They check the history text file and the
 * PrintOnListView events raised by Serializer.WriteFile, the XML catalog round trip, the
 * chromosome comparers, the ExtendedGenome events, and the JPEG charts drawn by an external
 * HistoryPlot program. Each test instance writes into its own temporary folder, created by a field
 * initializer and removed in Dispose. Project builds settings that point into that folder. Design
 * makes a chromosome whose fitness is its area, doubled when stress exceeds 1, with one objective
 * and one constraint.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using GarneBex;
using GarneBex.Enum;
using GarneBex.Events;
using GarneBex.GUI;
using GarneBex.Interface;
using GarneBex.Serialize;
using Xunit;

namespace Tests
{
    public class OutputTests : IDisposable
    {
        /// <summary>
        /// The Guid makes the folder unique, so tests running in parallel never share files.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garnebex-" + Guid.NewGuid())).FullName;

        public void Dispose()
        {
            // The recursive delete removes every .txt, .xml and .jpg the test wrote.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Project settings after the genotype of C = 2, x, y is built, writing to folder/name.
        /// </summary>
        private ProjectParameter<int> Project(string name)
        {
            ProjectParameter<int> projParam = new ProjectParameter<int>();
            projParam.OutputFilePath = Path.Combine(folder, name);
            Build.Genotype(projParam, new Parameter<int>("x", 0, 1, 5), new Parameter<int>("C", 2), new Parameter<int>("y", 0, 1, 5));
            return projParam;
        }

        private static Chromosome<int> Design(int id, int x, int y, double area, double stress)
        {
            // For example, Design(2, 1, 2, 2, 1.5) gets fitness 2 * 2 = 4, which is the fitness in
            // the second history row, marked Feasable False.
            Chromosome<int> chromosome = Build.Chromosome(1, area * (stress > 1 ? 2 : 1), 2, x, y);
            chromosome.Objectives.Add(new Objective("area", area));
            chromosome.Constraints.Add(new Constraint("stress", stress, 1, ConstraintType.Generic, 1));
            // Sets the ID that heads the history row and that ReadFile gives back as c.ID.
            chromosome.SetChromosomeName(id);
            return chromosome;
        }

        [Fact]
        public void HistoryFileHasTheHeaderAndARowPerDesignAndRaisesLogEvents()
        {
            ProjectParameter<int> projParam = Project("run");
            List<List<string>> logged = new List<List<string>>();
            projParam.PrintOnListView += (sender, e) => { Assert.Same(projParam, sender); logged.Add(e.StringChrom); };

            Chromosome<int> first = Design(1, 3, 4, 12, 0.5);
            // One minute, one second and 500 ms are 61500 ms, the Time column of the first row;
            // the second design has no time set, so its column is empty and its logged value is
            // null.
            first.SetProcessingTime(new TimeSpan(0, 0, 1, 1, 500));
            Assert.True(Serializer<int>.WriteFile(projParam, first));
            Assert.True(Serializer<int>.WriteFile(projParam, Design(2, 1, 2, 2, 1.5)));
            // A chromosome written again is logged once more, not once for every write so far.
            first.SetChromosomeName(3);
            Assert.True(Serializer<int>.WriteFile(projParam, first));

            string[] lines = File.ReadAllLines(projParam.OutputFilePath + ".txt");
            // Columns run ID, Label (genes joined by underscores), genes, constraints, objectives,
            // Fitness, Feasable, Time, and the header comes only before the first write.
            Assert.Equal(new[] { "ID, Label, C, x, y, stress, area, Fitness, Feasable, Time", "1,2_3_4,2,3,4,0.5, 12, 12, True, 61500",
                "2,2_1_2,2,1,2,1.5, 2, 4, False, ", "3,2_3_4,2,3,4,0.5, 12, 12, True, 61500" }, lines);
            // Four events: the header, then one per written row.
            Assert.Equal(4, logged.Count);
            Assert.Equal(new[] { "ID", "Label", "C", "x", "y", "stress", "area", "Fitness", "Feasable", "Time" }, logged[0]);
            Assert.Equal(new[] { "2", "2_1_2", "2", "1", "2", "1.5", "2", "4", "False", null }, logged[2]);

            // A new first design starts the file again; a copy of the settings keeps the file type.
            ProjectParameter<int> again = Project("run");
            again.OutputFileType = OutputFileType.OnlyTXT;
            Assert.Equal(OutputFileType.OnlyTXT, new ProjectParameter<int>(again).OutputFileType);
            // The first design here has ID 1 and the same path, so the file is rewritten to a
            // header plus one row.
            Assert.True(Serializer<int>.WriteFile(new ProjectParameter<int>(again), Design(1, 0, 0, 1, 0)));
            Assert.Equal(2, File.ReadAllLines(projParam.OutputFilePath + ".txt").Length);

            // The first lap of the timer runs from Start.
            projParam.Timer.Start();
            Assert.InRange(projParam.Timer.ElapsedTime(), TimeSpan.Zero, TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void CatalogIsWrittenAsXmlAndReadBack()
        {
            ProjectParameter<int> projParam = Project("catalog");
            ChromCatalog<int> catalog = new ChromCatalog<int>();
            for (int id = 1; id <= 3; id++)
                Assert.True(Serializer<int>.WriteFile(projParam, catalog, Design(id, id, 4 - id, 10 * id, 0.3 * id)));

            ChromCatalog<int> read = Serializer<int>.ReadFile(projParam.OutputFilePath + ".xml");
            Assert.Equal(new[] { 1, 2, 3 }, read.Select(c => c.ID));
            Assert.Equal(new[] { 2, 3, 1 }, read[2].Phenotype);
            Assert.Equal(30, read[2].Objectives[0].Value);
            // Compared to 12 decimal places because 0.3 * 3 in double arithmetic is not exactly
            // 0.9.
            Assert.Equal(0.9, read[2].Constraints[0].Value, 12);

            // A single chromosome gives its own cleaned document, and the serializer still reads catalogs.
            Serializer<int> serializer = new Serializer<int>();
            // Serializing one chromosome gives a document whose root is that chromosome, carrying
            // its ID 3 as an attribute and no xsi namespace declaration.
            XmlElement single = serializer.Serialize((IChromosome<int>)catalog[2]).DocumentElement;
            Assert.Equal("Chromosome", single.LocalName);
            Assert.Equal("3", single.GetAttribute("ID"));
            Assert.False(single.HasAttribute("xmlns:xsi"));
            Assert.Equal(3, serializer.Deserialize(File.ReadAllText(projParam.OutputFilePath + ".xml")).Count);

            catalog.RemoveAt(0);
            // Writing the whole catalog replaces the XML file, so only the two remaining designs
            // are read back.
            Assert.True(Serializer<int>.WriteFile(projParam, catalog));
            Assert.Equal(new[] { "2_2_2", "2_3_1" }, Serializer<int>.ReadFile(projParam.OutputFilePath + ".xml").Select(c => c.Label));
        }

        [Fact]
        public void ComparersOrderByFitnessOrObjective()
        {
            // Design 1 has stress 2 > 1, so its fitness is 5 * 2 = 10.
            List<IChromosome<int>> designs = new List<IChromosome<int>> { Design(1, 0, 0, 5, 2), Design(2, 0, 1, 7, 0), Design(3, 0, 2, 6, 0) };

            // Fitness 10, 7 and 6 (the first design violates its constraint), objective 5, 7 and 6.
            designs.Sort(new ChromosomeComparer<int>(EvolutionObjective.Minimize));
            Assert.Equal(new[] { 3, 2, 1 }, designs.Select(c => c.ID));
            designs.Sort(new ChromosomeComparer<int>(EvolutionObjective.Maximize));
            Assert.Equal(new[] { 1, 2, 3 }, designs.Select(c => c.ID));
            designs.Sort(new ChromComparer<int>(ChromosomeComparision.Objective));
            Assert.Equal(new[] { 1, 3, 2 }, designs.Select(c => c.ID));
            designs.Add(null);
            // Under the Fitness comparer the added null sorts ahead of every design.
            designs.Sort(new ChromComparer<int>(ChromosomeComparision.Fitness));
            Assert.Equal(new[] { 0, 3, 2, 1 }, designs.Select(c => c == null ? 0 : c.ID));
        }

        [Fact]
        public void ExtendedGenomeRaisesItsEvents()
        {
            ExtendedGenome<int> genome = new ExtendedGenome<int>();
            List<string> events = new List<string>();
            genome.OnItemAdd += (sender, e) => events.Add("add " + e.ExtendedGenome.Count);
            genome.OnItemsAdd += (sender, e) => events.Add("adds " + e.ExtendedGenome.Count);
            genome.OnItemRemove += (sender, e) => events.Add("remove " + e.ExtendedGenome[0].ID);
            genome.OnItemsChanged += (sender, e) => events.Add("changed");
            Chromosome<int> first = Design(1, 0, 0, 1, 0);

            // Add returns 1 here.
            Assert.Equal(1, genome.Add(first));
            genome.AddRange(new[] { Design(2, 0, 1, 1, 0), Design(3, 0, 2, 1, 0) });
            genome.Insert(0, Design(4, 0, 3, 1, 0));
            genome.Remove(first);

            Assert.Equal(new[] { 4, 2, 3 }, genome.Select(c => c.ID));
            // Each single add or insert raises its add event with an argument holding one item,
            // followed by changed. AddRange raises an add and a changed for each item, then adds
            // with both items, then changed. Remove passes the removed chromosome (ID 1).
            Assert.Equal(new[] { "add 1", "changed", "add 1", "changed", "add 1", "changed", "adds 2", "changed",
                "add 1", "changed", "remove 1", "changed" }, events);
        }

        /// <summary>
        /// Width and height of a baseline or progressive JPEG, from its start-of-frame segment.
        /// </summary>
        private static int[] JpegSize(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            Assert.True(data[0] == 0xFF && data[1] == 0xD8, file + " is not a JPEG");
            // Starting after the start-of-image marker, each step skips the two marker bytes plus
            // the segment's big-endian length at i + 2 and i + 3, which counts itself and the
            // payload. The bound keeps i + 8 inside the data.
            for (int i = 2; i + 8 < data.Length; i += 2 + (data[i + 2] << 8 | data[i + 3]))
                if (data[i + 1] == 0xC0 || data[i + 1] == 0xC2)
                    return new[] { data[i + 7] << 8 | data[i + 8], data[i + 5] << 8 | data[i + 6] };
            throw new InvalidDataException(file + " has no frame header");
        }

        [Fact]
        public void HistoryPlotDrawsBothChartsOfAHistoryFile()
        {
            ProjectParameter<int> projParam = Project("history");
            int id = 0;
            foreach (int[] design in new[] { new[] { 3, 4, 12 }, new[] { 1, 2, 2 }, new[] { 2, 2, 4 }, new[] { 4, 4, 16 } })
                Serializer<int>.WriteFile(projParam, Design(++id, design[0], design[1], design[2], design[2] > 2 ? 0.5 : 1.5));
            // A blank first line is skipped like any row that is not a design.
            File.WriteAllText(projParam.OutputFilePath + ".txt", "\n" + File.ReadAllText(projParam.OutputFilePath + ".txt"));
            // Single throws unless the test assembly carries exactly one HistoryPlotExe metadata
            // entry.
            string exe = typeof(OutputTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "HistoryPlotExe").Value;

            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + projParam.OutputFilePath + ".txt\" 1.1 Minimize");
            start.RedirectStandardOutput = start.RedirectStandardError = true;
            using (Process plot = Process.Start(start))
            {
                // Standard output is read to its end before WaitForExit, and the joined output
                // becomes the failure message if the exit code is not 0.
                string output = plot.StandardOutput.ReadToEnd() + plot.StandardError.ReadToEnd();
                plot.WaitForExit();
                Assert.True(plot.ExitCode == 0, output);
            }

            // The charts are written beside the history file, named from its base name with
            // _complete and _feasable suffixes.
            Assert.Equal(new[] { 1920, 1440 }, JpegSize(Path.Combine(folder, "history_complete.jpg")));
            Assert.Equal(new[] { 1920, 1440 }, JpegSize(Path.Combine(folder, "history_feasable.jpg")));
        }
    }
}
