using System.Collections.Generic;
using com.galrarex.module;
using UnityEngine;
using VelraRia;
using Xunit;

public class AndroidTests
{
    private static readonly List<Api> commonResults = new List<Api>();

    private Parameter result;
    private Error resultError;
    private int answers;

    public AndroidTests()
    {
        VelraRiaModule.reset();
    }

    private void Answer(Parameter arg, Error error)
    {
        result = arg;
        resultError = error;
        answers++;
    }

    private static void Initialize()
    {
        Error error;
        Assert.True(Android.Social.Initialize(new Parameter(), out error));
    }

    [Fact]
    public void ACallBeforeInitializeReturnsItsError()
    {
        Error error;
        // Before Initialize the call fails at once with its error, and the handler never runs,
        // even after a frame.
        Assert.False(Android.Sns.Login(new Parameter(), out error, Answer));
        Assert.NotEqual(Error.Code.NONE, error.code);
        Assert.NotEmpty(error.message);
        MonoBehaviour.RunFrame();
        Assert.Equal(0, answers);
    }

    [Fact]
    public void TheHandlerGetsTheResultAtTheNextFrame()
    {
        Initialize();
        Parameter arg = new Parameter
        {
            { "name", "hero" }, { "level", 12 }, { "count", 7u }, { "vip", true }, { "bytes", new byte[] { 1, 200 } },
            { "list", new List<object> { "a", (ushort)9, new List<object> { false } } },
            { "nested", new Dictionary<string, object> { { "id", 5L } } },
        };
        Error error;

        // The handler runs only at the next frame, not during the call, so answers stays 0 until
        // RunFrame.
        Assert.True(Android.Sns.Login(arg, out error, Answer));
        Assert.Null(error);
        Assert.Equal(0, answers);
        MonoBehaviour.RunFrame();

        Assert.Equal(1, answers);
        Assert.Null(resultError);
        // The result comes back through JSON, so int and uint values return as long, and a byte
        // array returns as a list of signed longs: 200 read as a signed byte is 200 - 256 = -56.
        Assert.Equal("hero", result["name"]);
        Assert.Equal(12L, result["level"]);
        Assert.Equal(7L, result["count"]);
        Assert.Equal(true, result["vip"]);
        Assert.Equal(new List<object> { 1L, -56L }, result["bytes"]);
        Assert.Equal(new List<object> { "a", 9L, new List<object> { false } }, result["list"]);
        Assert.Equal(new Dictionary<string, object> { { "id", 5L } }, result["nested"]);
    }

    [Fact]
    public void ACallWithoutHandlerReachesTheCommonResultDelegate()
    {
        // The delegate is set before Initialize because Initialize passes no handler, so its own
        // result also reaches the common delegate, ahead of Push_Register.
        Android.SetCommonResultDelegate((api, arg, error) => commonResults.Add(api));
        Initialize();
        Error error;
        Assert.True(Android.Push.Register(new Parameter { { "token", "t" } }, out error));
        MonoBehaviour.RunFrame();
        Assert.Equal(new List<Api> { Api.Social_Initialize, Api.Push_Register }, commonResults);
    }

    [Fact]
    public void PurchaseAnswersUnpaid()
    {
        Initialize();
        Parameter product = new Parameter { { "productId", "gem_100" } };
        Error error;
        // With storePays false, the call itself still succeeds; the answer carries a null result
        // and a non-NONE error.
        Assert.True(Android.Inapp.Purchase(product, out error, Answer));
        MonoBehaviour.RunFrame();
        Assert.Null(result);
        Assert.NotEqual(Error.Code.NONE, resultError.code);

        VelraRiaModule.storePays = true;
        Assert.True(Android.HiveIAP.Purchase(product, out error, Answer));
        MonoBehaviour.RunFrame();
        Assert.Equal("gem_100", result["productId"]);
        Assert.Null(resultError);
    }

    [Fact]
    public void StatusQueriesFollowTheSession()
    {
        Initialize();
        Error error;
        Assert.Equal("", Android.Sns.GetLoginType());
        Assert.Equal(0, Android.Promotion.GetOfferwallState());

        // Login keeps its argument as the session only after Initialize, and the login type is
        // read back from that argument.
        Android.Sns.Login(new Parameter { { "loginType", "Kakao" } }, out error);
        Assert.Equal("Kakao", Android.Sns.GetLoginType());
        Assert.Equal(0, Android.Sns.GetIsPGS());
        Android.Sns.PGSLoginProc(new Parameter(), out error);
        Assert.Equal(1, Android.Sns.GetIsPGS());

        // Logout, even with a null argument, clears both the session and the PGS flag.
        Android.Sns.Logout(null, out error);
        Assert.Equal("", Android.Sns.GetLoginType());
        Assert.Equal(0, Android.Sns.GetIsPGS());
    }
}
