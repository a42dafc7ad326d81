using System;
using System.IO;
using System.Linq;
using System.Windows;
using example_RadGridView_SL3;
using Xunit;

public class AppTests
{
    private readonly StringWriter _output = new StringWriter();
    private readonly StringWriter _error = new StringWriter();

    /// <summary>
    /// xUnit makes a new instance per test, so each test reads its own fresh writers.
    /// </summary>
    public AppTests()
    {
        Console.SetOut(_output);
        Console.SetError(_error);
    }

    [Fact]
    public void StartShowsTheRecordsAndClear()
    {
        Application.Main(new string[0]);
        var rows = Enumerable.Range(1, 14).Select(i => i + " | 345 | 654321" + i + "\n");
        Assert.Equal(string.Concat(rows) + "[Clear]\n", _output.ToString());
    }

    [Fact]
    public void ClearEmptiesTheGridTwice()
    {
        Application.Main(new[] { "btnClear", "btnClear" });
        Assert.EndsWith("14 | 345 | 65432114\n[Clear]\n\n[Clear]\n\n[Clear]\n", _output.ToString());
        Assert.Empty(_error.ToString());
    }

    [Fact]
    public void ErrorIsReportedToThePage()
    {
        new App().Run(() => throw new Exception("a\\b \"c\""));
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a\\\\b 'c'", _error.ToString());
    }
}
