/*
 * Runs LineReader over a temporary file that is deleted before the first read, so the reader must
 * hold the lines after construction. A single "/" line is skipped, the second of two "/" lines in
 * a row is returned, and reading past the end throws.
 */
using System;
using System.IO;
using Xunit;

public class LineReaderTests
{
    [Fact]
    public void GetNext_SkipsOneSlashLineAndThrowsPastTheEnd()
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, new[] { "a", "/", "b", "/", "/", "c" });
        LineReader reader = new LineReader(file);
        File.Delete(file);

        Assert.Equal("a", reader.getNext());
        Assert.Equal("b", reader.getNext());
        Assert.Equal("/", reader.getNext());
        Assert.Equal("c", reader.getNext());
        Assert.Throws<IndexOutOfRangeException>(() => reader.getNext());
    }
}
