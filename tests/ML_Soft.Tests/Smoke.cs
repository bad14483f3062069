using Xunit;
public class Smoke { [Fact] public void Runs() { Assert.True(new DBAL.ServerConnection() != null); } }
