using System.Linq;
using MathProcessor;
using Xunit;

public class StandevTests
{
    static string Standev(params Token[] arguments)
    {
        MP.Statistics.Test.Init();
        return Function.Call("standev", arguments.ToList()).ToString();
    }

    static Token Vector(params double[] values) => new Token(TokenType.MATRIX, values);

    [Fact]
    public void PerVectorWhenAnyVectorHasSeveralValues()
    {
        Assert.Equal("2, 1", Standev(Vector(2, 4, 4, 4, 5, 5, 7, 9), Vector(1, 3)));
        Assert.Equal("1, 0", Standev(Vector(1, 3), Vector(5)));
    }

    [Fact]
    public void OneValuePerArgumentWhenEveryVectorHasOne()
    {
        Assert.Equal("2", Standev(new double[] { 2, 4, 4, 4, 5, 5, 7, 9 }.Select(x => Vector(x)).ToArray()));
    }

    [Fact]
    public void RejectsNoArgumentAndNonVectors()
    {
        Assert.Equal("No argument provided", Standev());
        Assert.Equal("Some argument(s) are not of type 'vector' as required", Standev(new Token(TokenType.ERROR, "", "bad")));
    }
}
