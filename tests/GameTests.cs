/*
 * Runs Program.Main on scripted standard input and checks the status lines it prints: each zone's
 * card names, the panel's name and text, and whether the panel is shown. Play swaps the console's
 * input and output for string buffers, so each test replays a whole game from newly built objects.
 * Last keeps the final line with a bar, skipping logged messages.
 */
using System.IO;
using System.Linq;
using Xunit;

// One class, as Program.Main shares standard input and output.
public class GameTests
{
    static string[] Play(string input)
    {
        StringWriter output = new();
        System.Console.SetIn(new StringReader(input));
        System.Console.SetOut(output);
        Program.Main();
        return output.ToString().Split('\n');
    }

    static string Last(string input) => Play(input).Last(line => line.Contains('|'));

    [Fact]
    public void CardsShowTheirItems()
    {
        Assert.Equal("Water Fire Earth Air |  |  |  |  | shown", Last(""));
    }

    [Fact]
    public void DraggingMovesACardOntoASlotAndNowhereElse()
    {
        Assert.Equal("Earth Air Fire | Water |  |  |  | shown", Last("drag Water Add1\ndrag Fire Combiner\n"));
    }

    [Theory]
    [InlineData("Water", "Fire", "combine", "Earth Air Steam", "Hot mist")]
    [InlineData("Fire", "Water", "combine", "Earth Air Steam", "Hot mist")]
    [InlineData("Water", "Fire", "", "Earth Air", "")]
    public void CombineAddsOneCardOfAMatchingPairsResult(string first, string second, string command, string inventory, string text)
    {
        // The row without combine expects no Steam card and empty text, yet Steam in the name
        // column; the trailing blank line adds two more frames.
        Assert.Equal($"{inventory} | {first} | {second} | Steam | {text} | hidden", Last($"drag {first} Add1\ndrag {second} Add2\n{command}\n\n"));
    }

    [Fact]
    public void ReachingARewardsCardCountAddsItsCardOnce()
    {
        string input = "drag Water Add1\ndrag Fire Add2\ncombine\ndrag Water Inventory\ndrag Fire Inventory\ndrag Gold Add1\n";
        Assert.Equal("Earth Air Steam Water Fire | Gold |  | Steam | Shiny | hidden", Last(input));
    }

    [Fact]
    public void CollectHidesThePanel()
    {
        Assert.EndsWith("hidden", Last("collect\n"));
    }

    [Fact]
    public void CombineWaitsThroughAPairWithNoRecipeAndAnEmptySlot()
    {
        string[] lines = Play("drag Water Add1\ndrag Air Add2\ncombine\ndrag Air Inventory\ndrag Fire Add2\n");
        // Call prints only each exception's message, so six lines starting Index was out are
        // expected while the slots hold a pair with no recipe or one is empty.
        Assert.Equal(6, lines.Count(line => line.StartsWith("Index was out")));
        Assert.Equal("Earth Air Steam | Water | Fire | Steam | Hot mist | hidden", lines.Last(line => line.Contains('|')));
    }
}
