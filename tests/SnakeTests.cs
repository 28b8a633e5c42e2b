/*
 * Drives the snake by counting frames. With TicTimeLimit 10 it moves one unit along z on the tenth
 * frame; after a turn it moves on the very next frame. An appended body part takes the head's last
 * cell and then trails one cell behind. Pausing stops all movement until pauseSwitch is called
 * again.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 5: the snake mini-game.</summary>
public class SnakeTests : Scene
{
    [Fact]
    public void SnakeMovesEachTickTurnsAtOnceGrowsAndPauses()
    {
        var snakeObject = new GameObject("Snake");
        var head = Child(snakeObject, "Head");
        var bodyPart = new GameObject("BodyPart");
        var snake = Add<SnakeScript>(snakeObject, s => { s.TicTimeLimit = 10; s.headObject = head; s.bodyPart = bodyPart; });

        Frames(9);
        Assert.Equal(new Vector3(0, 0, 0), snakeObject.transform.position);
        Engine.Frame();
        Assert.Equal(new Vector3(0, 0, 1), snakeObject.transform.position);

        // InputRight turns the head to 90 degrees about y, and the next frame already moves one
        // unit along x without waiting for the tick.
        snake.InputRight();
        Engine.Frame();
        Assert.Equal(new Vector3(1, 0, 1), snakeObject.transform.position);
        Assert.Equal(90, head.transform.rotation.eulerAngles.y);

        snake.appendToSnake();
        Assert.Equal(new Vector3(1, 0, 1), snake.Snake[0].transform.position);
        Frames(10);
        Assert.Equal(new Vector3(2, 0, 1), snakeObject.transform.position);
        Assert.Equal(new Vector3(1, 0, 1), snake.Snake[0].transform.position);

        snake.pauseSwitch();
        snake.InputRight();
        // While paused, twenty frames and a turn leave the position unchanged.
        Frames(20);
        Assert.Equal(new Vector3(2, 0, 1), snakeObject.transform.position);
        snake.pauseSwitch();
        // One frame after unpausing the snake steps again, and the body part moves into the cell
        // the head left.
        Engine.Frame();
        Assert.Equal(new Vector3(3, 0, 1), snakeObject.transform.position);
        Assert.Equal(new Vector3(2, 0, 1), snake.Snake[0].transform.position);
    }
}
