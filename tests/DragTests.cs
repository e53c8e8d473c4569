/*
 * Checks touch dragging of the Box in the Drag scene. A touch that begins off the box leaves
 * gravity on. A touch that begins on it turns gravity off and moves the box, keeping the grab
 * offset. A move off the box, and any move after the touch ends, leaves it where it is.
 */
using UnityEngine;
using Xunit;

public class DragTests : Play
{
    [Fact]
    public void Touch_DragsTheBoxKeepingTheOffsetWhileOnIt()
    {
        Engine.Start("Drag");
        GameObject box = GameObject.Find("Box");
        Type("touch began 2 2", "touch moved 2.2 2");
        Assert.Equal(1, box.GetComponent<Rigidbody2D>().gravityScale);

        // The box position is consistent with a grab offset of (0.2, 0.2): moving the touch to
        // (0.4, 0.1) puts the box at (0.2, −0.1).
        Type("touch began 0.2 0.2", "touch moved 0.4 0.1");
        Assert.Equal(0, box.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal(0.2f, box.transform.position.x, 0.0001f);
        Assert.Equal(-0.1f, box.transform.position.y, 0.0001f);

        Type("touch moved 3 3", "touch ended 0.4 0.1", "touch moved 0.3 0");
        Assert.Equal(0.2f, box.transform.position.x, 0.0001f);
        Assert.Equal(-0.1f, box.transform.position.y, 0.0001f);
    }
}
