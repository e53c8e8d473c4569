/*
 * Reads a whole text file up front and hands out its lines one at a time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System;

public class LineReader : MonoBehaviour
{
    protected FileInfo theSourceFile = null;
    protected StreamReader reader = null;
    protected string text = " ";
    String[] lines = null;
    int line = 0;

    public LineReader(String filepath)
    {

        lines = File.ReadAllLines(filepath);


    }

    public String getNext()
    {
        // A line holding only "/" is skipped once, and the line after it is returned.
        if ((lines[line]).Equals("/"))
        {
            line = line + 1;
        }
        return lines[line++];

    }
}
