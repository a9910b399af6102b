// Coupon server stand-in: answers each coupon of coupons.txt with its reward once, then 404.
using System;
using System.Collections.Concurrent;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

var app = WebApplication.Create(args);
var coupons = new ConcurrentDictionary<string, string>();
foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "coupons.txt")))
{
    string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (parts.Length == 2)
    {
        coupons[parts[0]] = parts[1];
    }
}

app.MapPost("/RaisingButterflies/SpendCoupon.php", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    string reward;
    return coupons.TryRemove(form["num"].ToString(), out reward) ? Results.Text(reward) : Results.NotFound();
});

app.Run();
