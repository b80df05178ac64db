// Stands in for Weka's .NET build and the Java classes that it brings: the members that src/Form1.cs calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using weka.core;

namespace java.lang
{
    public class Exception : System.Exception
    {
        public Exception(string message) : base(message)
        {
        }

        public void printStackTrace() => Console.Error.WriteLine(this);
    }
}

namespace java.util
{
    public class Random : System.Random
    {
        /// <summary>
        /// Uses .NET's generator, so a seed gives another sequence than java.util.Random does.
        /// </summary>
        public Random(long seed) : base((int)seed)
        {
        }
    }
}

namespace java.io
{
    public class Reader
    {
        internal TextReader text;

        public void close() => text.Dispose();
    }

    public class FileReader : Reader
    {
        public FileReader(string path)
        {
            // Throws the base exception type, where Java's FileReader throws
            // FileNotFoundException.
            if (!File.Exists(path))
                throw new java.lang.Exception(path + " (No such file)");
            text = File.OpenText(path);
        }
    }

    public class BufferedReader : Reader
    {
        public BufferedReader(Reader reader) => text = reader.text;
    }
}

namespace weka.core
{
    public class Instance
    {
        internal double[] values;
        internal Instances dataset;

        public double classValue() => values[dataset.classIndex];
    }

    public class Instances
    {
        // null for a numeric attribute
        internal List<List<string>> values = new List<List<string>>();
        internal List<bool> strings = new List<bool>();
        internal List<Instance> rows = new List<Instance>();
        internal int classIndex = -1;

        /// <summary>
        /// Reads only nominal, string and numeric attributes and plain comma-separated rows, while
        /// Weka's ARFF reader also takes real, integer and date types, quoted values and ? for a
        /// missing value.
        /// </summary>
        public Instances(java.io.Reader reader)
        {
            string line;
            while ((line = reader.text.ReadLine()) != null)
            {
                string[] parts = line.Trim().Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                string word = parts.Length == 0 ? "%" : parts[0].ToLowerInvariant();
                string type = parts.Length == 3 ? parts[2].ToLowerInvariant() : "";
                string[] cells = line.Split(',');
                if (word.StartsWith("%") || word == "@relation" || word == "@data")
                    continue;
                if (word == "@attribute")
                {
                    if (type.StartsWith("{") && type.EndsWith("}"))
                        values.Add(parts[2].Trim('{', '}').Split(',').Select(v => v.Trim()).ToList());
                    else if (type == "string")
                        values.Add(new List<string>());
                    else if (type == "numeric")
                        values.Add(null);
                    else
                        throw new java.lang.Exception("Bad attribute: " + line);
                    strings.Add(type == "string");
                }
                else if (cells.Length == values.Count)
                    rows.Add(new Instance { values = cells.Select(Parse).ToArray(), dataset = this });
                else
                    throw new java.lang.Exception("Bad row: " + line);
            }
        }

        public Instances(Instances source, int first, int toCopy) : this(source, source.rows.GetRange(first, toCopy))
        {
        }

        internal Instances(Instances source, IEnumerable<Instance> copied)
        {
            values = source.values.ToList();
            strings = source.strings.ToList();
            classIndex = source.classIndex;
            rows = copied.Select(row => new Instance { values = row.values, dataset = this }).ToList();
        }

        double Parse(string cell, int attribute)
        {
            cell = cell.Trim();
            List<string> known = values[attribute];
            if (strings[attribute] && !known.Contains(cell))
                known.Add(cell);
            if (known != null && known.Contains(cell))
                return known.IndexOf(cell);
            if (known == null && double.TryParse(cell, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                return number;
            throw new java.lang.Exception("Bad value: " + cell);
        }

        internal Instances Shuffle(System.Random random) => new Instances(this, rows.OrderBy(row => random.Next()).ToList());

        public void setClassIndex(int classIndex) => this.classIndex = classIndex;

        public int numAttributes() => values.Count;

        public int numInstances() => rows.Count;

        public Instance instance(int index) => rows[index];
    }
}

namespace weka.filters
{
    public abstract class Filter
    {
        public abstract void setInputFormat(Instances data);

        internal abstract Instances Apply(Instances data);

        public static Instances useFilter(Instances data, Filter filter) => filter.Apply(data);
    }
}

namespace weka.filters.unsupervised.attribute
{
    public class StringToNominal : Filter
    {
        string range;
        int attribute;

        public void setAttributeRange(string range) => this.range = range;

        public override void setInputFormat(Instances data)
        {
            // Takes only "first" or one 1-based index, where Weka also accepts "last" and lists or
            // ranges of attributes.
            attribute = range == "first" ? 0 : int.Parse(range) - 1;
        }

        internal override Instances Apply(Instances data)
        {
            Instances result = new Instances(data, data.rows);
            result.strings[attribute] = false;
            return result;
        }
    }
}

namespace weka.filters.unsupervised.instance
{
    public class Randomize : Filter
    {
        System.Random random;

        public override void setInputFormat(Instances data) => random = new java.util.Random(42);

        internal override Instances Apply(Instances data) => data.Shuffle(random);
    }
}

namespace weka.classifiers
{
    public interface Classifier
    {
        void buildClassifier(Instances data);

        double classifyInstance(Instance instance);
    }

    public class Evaluation
    {
        double[,] confusion; // [actual, predicted]

        public Evaluation(Instances data)
        {
            int classes = data.values[data.classIndex].Count;
            confusion = new double[classes, classes];
        }

        public void crossValidateModel(Classifier classifier, Instances data, int folds, java.util.Random random, params object[] forPredictionsPrinting)
        {
            // Folds are cut by position after one shuffle, without the class stratification Weka
            // applies, and each fold trains a new default-constructed classifier instead of a copy
            // of the one passed in.
            data = data.Shuffle(random);
            for (int fold = 0; fold < folds; fold++)
            {
                Classifier model = (Classifier)Activator.CreateInstance(classifier.GetType());
                model.buildClassifier(new Instances(data, data.rows.Where((row, i) => i % folds != fold)));
                foreach (Instance row in data.rows.Where((row, i) => i % folds == fold))
                    confusion[(int)row.classValue(), (int)model.classifyInstance(row)]++;
            }
        }

        public double precision(int classIndex)
        {
            double predicted = Enumerable.Range(0, confusion.GetLength(0)).Sum(actual => confusion[actual, classIndex]);
            return predicted == 0 ? 0 : confusion[classIndex, classIndex] / predicted;
        }
    }
}

namespace weka.classifiers.rules
{
}

namespace weka.classifiers.bayes
{
    public class BayesNet : Classifier
    {
        const int Bins = 10;
        Instances header;
        double[] min, max;
        double[][][] counts; // [attribute][class][value]

        /// <summary>
        /// A naive Bayes over ten equal-width bins with counts starting at 0.5, where Weka's
        /// BayesNet by default searches structure with K2 and discretizes numeric attributes by a
        /// supervised filter.
        /// </summary>
        public void buildClassifier(Instances data)
        {
            header = data;
            int classes = data.values[data.classIndex].Count;
            min = new double[data.numAttributes()];
            max = new double[data.numAttributes()];
            counts = new double[data.numAttributes()][][];
            for (int a = 0; a < counts.Length; a++)
            {
                double[] known = data.rows.Select(row => row.values[a]).DefaultIfEmpty().ToArray();
                min[a] = known.Min();
                max[a] = known.Max();
                counts[a] = Enumerable.Range(0, classes).Select(c => Enumerable.Repeat(0.5, data.values[a]?.Count ?? Bins).ToArray()).ToArray();
            }
            foreach (Instance row in data.rows)
                for (int a = 0; a < counts.Length; a++)
                    counts[a][(int)row.classValue()][Bin(row, a)]++;
        }

        // equal-width bins between the training data's least and greatest value
        int Bin(Instance row, int a)
        {
            double x = row.values[a];
            if (header.values[a] != null)
                return (int)x;
            return Math.Min(Bins - 1, Math.Max(0, (int)((x - min[a]) / (max[a] - min[a]) * Bins)));
        }

        public double classifyInstance(Instance instance)
        {
            // the class's count of itself is its prior
            double[] score = counts[header.classIndex].Select((n, c) => Math.Log(n[c])).ToArray();
            for (int a = 0; a < counts.Length; a++)
                if (a != header.classIndex)
                    for (int c = 0; c < score.Length; c++)
                        score[c] += Math.Log(counts[a][c][Bin(instance, a)] / counts[a][c].Sum());
            return Array.IndexOf(score, score.Max());
        }
    }
}
