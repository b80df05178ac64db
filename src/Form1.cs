/*
 * Loads the ARFF file twice and runs two BayesNet evaluations, appending each result to the
 * read-only text box built in InitializeComponent. The first pass converts only the first
 * attribute from string to nominal, then runs seeded cross-validation and reports precision for
 * class index 1. The second pass reads the file unfiltered, shuffles it, trains on the leading
 * percentSplit share and counts correct predictions on the rest. Each pass catches Java exceptions
 * and writes the message to the box, so the second pass still runs when the first fails.
 */
using System;
using System.Windows.Forms;
using weka.core;
using weka.classifiers;
using weka.classifiers.rules;
using weka.classifiers.bayes;
using java.io;
using weka.filters;
using weka.filters.unsupervised.attribute;
using weka.filters.unsupervised.instance;

namespace vaja04
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Must run first, because richTextBox1 is created here and every later step appends to
            // it.
            InitializeComponent();

            BufferedReader reader = null;
            try
            {
                // Pridobi ARFF datoteko in pretvori v Weka tip Instances ter nastavi razred
                reader = new BufferedReader(new FileReader(pathArff));
                Instances data = new Instances(reader);
                // The last attribute is treated as the class; the filter, classifier and
                // evaluation all need it set.
                data.setClassIndex(data.numAttributes() - 1);

                // Pretvorimo morebitne atribute v obliki String v Nominal
                StringToNominal filter = new StringToNominal();
                // "first" limits the conversion to attribute one.
                filter.setAttributeRange("first");
                filter.setInputFormat(data);
                Instances newData = Filter.useFilter(data, filter);

                // Zgradimo model redkega ucenja in okno za evaluacije
                Classifier cModel = new BayesNet();

                richTextBox1.Text += "BayesNet\n" + "Performing " + foldCrossValidation.ToString() + " fold cross validation.\n";

                cModel.buildClassifier(newData);
                
                // Nove meritve
                Evaluation evaluation = new Evaluation(newData);
                // The fixed seed 1 keeps fold assignment the same on every run.
                evaluation.crossValidateModel(cModel, newData, foldCrossValidation, new java.util.Random(1), new object[0]);
                // Scales the precision of class value 1 to a percentage rounded to two places,
                // e.g. 0.87345 becomes 87.35.
                richTextBox1.Text += "Precision: " + Math.Round(evaluation.precision(1) * 100.0, 2).ToString() + "%\n\n";
            }
            catch (java.lang.Exception e)
            {
                e.printStackTrace();
                richTextBox1.Text += e.Message + "\n\n";
            }
            finally
            {
                // The null check covers a failure before the reader was assigned.
                reader?.close();
            }

            // Delitev tabele v odstotkih
            FileReader fileReader = null;
            try
            {
                // Assigning inside the expression lets finally close the reader.
                Instances data = new Instances(fileReader = new FileReader(pathArff));
                data.setClassIndex(data.numAttributes() - 1);

                Classifier cModel = new BayesNet();

                richTextBox1.Text += "BayesNet\n" + "Performing " + percentSplit.ToString() + "% split evaluation.\n";

                // Nakljucno premesamo primere
                Filter randomize = new Randomize();
                randomize.setInputFormat(data);
                data = Filter.useFilter(data, randomize);

                // Integer arithmetic truncates, e.g. 15 instances give 15 * 66 / 100 = 9 for
                // training and 6 for testing.
                int trainSize = data.numInstances() * percentSplit / 100;
                int testSize = data.numInstances() - trainSize;
                Instances train = new Instances(data, 0, trainSize);
                cModel.buildClassifier(train);

                // Preveri ucinkovitost na preostalih primerih
                int correct = 0;
                for (int i = trainSize; i < data.numInstances(); i++)
                {
                    Instance instance = data.instance(i);
                    double predicted = cModel.classifyInstance(instance);
                    // classifyInstance returns the predicted class value's index as a double, so
                    // it compares directly with classValue.
                    if (predicted == instance.classValue())
                        correct++;
                }

                // With no test instances, 0.0 / 0 yields NaN and that text is shown.
                richTextBox1.Text += correct.ToString() + " out of " + testSize.ToString() + " correct (" + ((double)correct / testSize * 100.0).ToString() + "%)\n\n";
            }
            catch (java.lang.Exception e)
            {
                e.printStackTrace();
                richTextBox1.Text += e.Message + "\n\n";
            }
            finally
            {
                fileReader?.close();
            }
        }
    }

}
