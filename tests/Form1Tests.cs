/*
 * Builds Form1 in the build output folder and checks from its first control's text that
 * cross-validated precision tops 50% and the split test gets more than 4 of 7 right, then builds
 * it in an empty temp folder and expects the text to name laptops.arff.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using vaja04;
using Xunit;

public class Form1Tests
{
    [Fact]
    public void ShowsCrossValidationPrecisionAndSplitResult()
    {
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        string text = new Form1().Controls[0].Text;
        // 10 budget and 10 premium laptops, 4 and 3 in the test part: guessing reaches 50% and 4 of 7.
        Assert.True(int.Parse(Regex.Match(text, @"validation\.\nPrecision: (\d+)[.,]?\d*%\n").Groups[1].Value) > 50, text);
        Assert.True(int.Parse(Regex.Match(text, @"evaluation\.\n(\d+) out of 7 correct").Groups[1].Value) > 4, text);
    }

    [Fact]
    public void MissingArffShowsTheError()
    {
        Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vaja04-no-arff")).FullName);
        Assert.Contains("laptops.arff", new Form1().Controls[0].Text);
    }
}
