using Xunit;

public class HostTests
{
    [Fact]
    public void WrongCommandPrintsUsage()
    {
        Scene.Load();
        Assert.StartsWith("usage:", Program.Run("jump 3"));
    }
}
