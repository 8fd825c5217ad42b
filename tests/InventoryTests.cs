/*
 * Checks Example's commands: toggling, filling all 22 slots and hovering the last one, and using
 * an item so that its slot is reused. xUnit makes a new instance for each test, so the constructor
 * rebuilds the scene every time.
 */
using Xunit;

public class InventoryTests
{
    public InventoryTests()
    {
        Example.Start();
    }

    [Fact]
    public void ToggleOpensThenCloses()
    {
        Assert.Equal("open", Example.Step("toggle"));
        Assert.Equal("closed", Example.Step("toggle"));
    }

    [Fact]
    public void PickupsFillSlotsUntilFull()
    {
        for (int i = 1; i <= 23; i++)
        {
            Example.Step($"add item{i} {i}");
        }
        string slots = "closed 0 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21";
        Assert.Equal(slots + " | item22: 22 at 400,-60", Example.Step("enter 21"));
        Assert.Equal(slots, Example.Step("exit 21"));
    }

    [Fact]
    public void UseFreesTheSlot()
    {
        Example.Step("add Key");
        Example.Step("add Map");
        Example.Step("add Gem");
        System.IO.StringWriter log = new System.IO.StringWriter();
        // The stub's Debug.Log writes to standard output, so this captures the message from Use.
        System.Console.SetOut(log);
        Assert.Equal("closed 0 2", Example.Step("click 1"));
        Assert.Contains("Used Map", log.ToString());
        Assert.Equal("closed 0 1 2", Example.Step("add Orb"));
    }
}
