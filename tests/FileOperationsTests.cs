/*
 * Checks that reading an empty folder gives no lines and logs the expected message, then that two
 * writes read back in order.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FileOperationsTests
{
    [Fact]
    public void WriteAppendsALinePerCallAndReadReturnsThemInOrder()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        _FileOperations files = new _FileOperations();
        StringWriter log = new StringWriter();
        // Console output is captured so that the message can be checked.
        Console.SetOut(log);
        Assert.Empty(files._Read(folder, "用户得分"));
        Assert.Contains("没有等分记录", log.ToString());
        files._Write(folder, "用户得分", "300");
        files._Write(folder, "用户得分", "100");
        Assert.Equal(new object[] { "300", "100" }, files._Read(folder, "用户得分").ToArray());
    }
}
