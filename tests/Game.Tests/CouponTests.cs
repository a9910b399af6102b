/*
 * Runs the coupon menu against a separate coupon server process. The fixture starts that process
 * once for the test class, and the game reaches it through the default web proxy. The tests check
 * the status messages, the coin and level rewards, refusal of a reused or unknown coupon and
 * refusal when offline.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// Starts the coupon server stand-in on a free loopback port; the game reaches it through the proxy setting.
public class CouponServerFixture : IDisposable
{
    readonly Process server;
    public readonly string Address;

    public CouponServerFixture()
    {
        // Port 0 lets the OS pick a free port; the listener is stopped right away so the server
        // can bind that port itself.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        string root = AppContext.BaseDirectory;
        // Walks up from the test binaries until Game.slnx is found, so the server project path in
        // dotnet run is resolved from the solution root.
        while (!File.Exists(Path.Combine(root, "Game.slnx")))
        {
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        }
        server = Process.Start(new ProcessStartInfo("dotnet", "run --no-build --project stubs/CouponServer -- --urls " + Address) { WorkingDirectory = root, RedirectStandardOutput = true });
        // Polls up to 100 times, 200 ms apart (about 20 seconds). If the server never answers, the
        // constructor still returns and the tests fail later.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                new TcpClient("127.0.0.1", new Uri(Address).Port).Dispose();
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(200);
            }
        }
    }

    public void Dispose()
    {
        // Kills the whole process tree, because dotnet run hosts the server in a child process.
        server.Kill(true);
    }
}

public class CouponTests : SceneTest, IClassFixture<CouponServerFixture>
{
    public CouponTests(CouponServerFixture server)
    {
        // The proxy is process-wide, so every request the game makes goes to the fixture's server.
        WebRequest.DefaultWebProxy = new WebProxy(server.Address);
    }

    string Spend(string coupon)
    {
        // Closes any open menu first, so the coupon menu opens fresh for each attempt.
        Run("call UI_Control.MenuActiveCheckAndClose", "call Coupon_Menu.Coupon_Menu_Open", "set Coupon_Menu.CouponText " + coupon, "call Coupon_Menu.InsertBtn_OnClick");
        return Scene.Get<Coupon_Menu>().StatusText.text;
    }

    [Fact]
    public void ACoinCouponGivesItsCoinsOnce()
    {
        Load();
        // Butterfly earnings are stopped so that the coin total after the wait reflects only the
        // coupon.
        StopButterflyCoins();
        Assert.Equal("완 료", Spend("12345678"));
        Assert.False(Scene.Get<Coupon_Menu>().ActiveStateGet());
        Run("wait 1.3");
        // The starting 100 coins plus the coupon's 5 × 10000.
        Assert.Equal(100 + 5 * 10000, Data.fishCoin);
        Assert.Equal("사용할 수 없는 쿠폰 번호입니다.", Spend("12345678"));
    }

    [Fact]
    public void ALevelCouponRaisesTheTopLevelAndWrongNumbersAreRefused()
    {
        Load();
        Assert.Equal("사용할 수 없는 쿠폰 번호입니다.", Spend("11112222"));
        // A seven-digit number gets the wrong-number message, while the unknown eight-digit one
        // above gets the unusable-coupon message.
        Assert.Equal("잘못된 쿠폰 번호입니다.", Spend("8765432"));
        Assert.Equal("완 료", Spend("87654321"));
        Assert.Equal(10, Data.fishLevel);
        Load(offline: true);
        Assert.Equal("인터넷에 연결되어 있지 않습니다.", Spend("12345678"));
    }
}
