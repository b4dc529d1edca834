/*
 * Each test gets a fresh records service process and a zeroed 7300-byte engine record aimed at it,
 * because xUnit builds one instance per test. Helpers fill the restaurant vector at 7276 and build
 * orders field by field. Results are checked through the routines' return values and the record
 * counts the service reports.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

// Jobs 6 and 7: restaurant sync and refresh, saving an order and its new client, against
// stubs/records.py.
public unsafe class EngineTests : IDisposable
{
    private readonly Service service = new Service();

    private readonly HTTP_ENGINE* engine = Native.New<HTTP_ENGINE>(7300u);

    public EngineTests()
    {
        // InitializeConnection clears the host, so it must run before the host is set. The port
        // field at 0 is then overwritten with the service's port, and the field at 4 is zeroed.
        Module1.InitializeConnection((CONNECTION_OBJECT*)engine);
        Native.Set(engine, 12, "127.0.0.1");
        *(short*)engine = (short)service.Port;
        *(int*)((nint)engine + 4) = 0;
    }

    public void Dispose()
    {
        service.Dispose();
    }

    private void Restaurants(params string[] ids)
    {
        std.vector_RESTAURANT* restaurants = (std.vector_RESTAURANT*)((nint)engine + 7276);
        // One block holds all the 472-byte restaurants. The end pointer and the capacity end both
        // point just past the last one.
        int first = (int)Module1.@new((uint)ids.Length * 472u);
        *(int*)((nint)restaurants + 12) = first;
        *(int*)((nint)restaurants + 16) = *(int*)((nint)restaurants + 20) = first + ids.Length * 472;
        for (int i = 0; i < ids.Length; i++)
        {
            Native.Set((void*)(first + i * 472), 0, ids[i]);
            Native.Set((void*)(first + i * 472), 28, ids[i] + " & Sons");
        }
    }

    /// <summary>
    /// Order fields: id at 776, restaurant at 796, client id at 992, name at 1000, address at 1064,
    /// phone at 1028, payment method at 2580, total at 2664 and the item vector at 908.
    /// </summary>
    private static ORDER_CLASS* Order(long id, long client, params string[] items)
    {
        ORDER_CLASS* order = Native.New<ORDER_CLASS>(2768u);
        *(long*)((nint)order + 776) = id;
        Native.Set(order, 796, "R1");
        *(long*)((nint)order + 992) = client;
        Native.Set(order, 1000, "Ayşe Yılmaz");
        Native.Set(order, 1064, "Atatürk Cd. 5");
        Native.Set(order, 1028, "+90 555 0000");
        Native.Set(order, 2580, "cash");
        *(float*)((nint)order + 2664) = 12.5f;
        Module1.StringVectorAssign((std.vector_string*)((nint)order + 908), Native.StringVector(items));
        return order;
    }

    [Fact]
    public void SyncRestaurantsPostsEveryRestaurant()
    {
        Restaurants("R1", "R2");

        Assert.Equal(2, Module1.SyncRestaurants(engine));

        Assert.Equal(2, service.Count("restaurants"));
        Assert.Equal(1, service.Count("restaurants", "?id=R2&name=R2+%26+Sons"));
        // The field at 8 must still be 0 after the sync.
        Assert.Equal(0, *(int*)((nint)engine + 8));
    }

    [Fact]
    public void SyncRestaurantsPausesASecondAfterEachWhileTheGcRuns()
    {
        Restaurants("R1");
        bool done = false;
        // The thread forces a collection every 10 ms until the sync ends. The sync of one
        // restaurant must still take at least one second, and the flag is read and written with
        // Volatile so the thread sees the change.
        var collector = new Thread(() => { while (!Volatile.Read(ref done)) { GC.Collect(); Thread.Sleep(10); } });
        collector.Start();
        var clock = Stopwatch.StartNew();

        Module1.SyncRestaurants(engine);

        Volatile.Write(ref done, true);
        collector.Join();
        Assert.True(clock.ElapsedMilliseconds >= 1000, clock.ElapsedMilliseconds + " ms");
    }

    [Fact]
    public void RefreshRestaurantsStoresTheOrdersWaiting()
    {
        Restaurants("R1", "R2");
        // R3 is not in the engine's list, so only the two R1 orders count.
        service.Post("orders", "id=1&restaurant=R1");
        service.Post("orders", "id=2&restaurant=R1");
        service.Post("orders", "id=3&restaurant=R3");

        Assert.Equal(2, Module1.RefreshRestaurants(engine));

        std.vector_RESTAURANT* restaurants = (std.vector_RESTAURANT*)((nint)engine + 7276);
        // Each restaurant's waiting-order count is stored at 412: 2 for R1 and 0 for R2.
        Assert.Equal(2, *(int*)((nint)Module1.RestaurantVectorAt(restaurants, 0u) + 412));
        Assert.Equal(0, *(int*)((nint)Module1.RestaurantVectorAt(restaurants, 1u) + 412));
    }

    [Fact]
    public void SaveOrderPostsANewClientOnce()
    {
        // A new client posts one client, one address and one phone record, then one items record
        // per item, the order and the payment. The return is 5.
        Assert.Equal(5, Module1.SaveOrder(engine, Order(1L, 42L, "soup", "bread")));
        Assert.Equal(1, service.Count("clients", "?id=42&name=Ay%C5%9Fe+Y%C4%B1lmaz"));
        Assert.Equal(1, service.Count("addresses", "?client=42"));
        Assert.Equal(1, service.Count("phones", "?client=42&phone=%2B90+555+0000"));
        Assert.Equal(2, service.Count("items", "?order=1"));
        Assert.Equal(1, service.Count("orders", "?id=1&restaurant=R1&client=42&total=12.5"));
        Assert.Equal(1, service.Count("payments", "?order=1&amount=12.5&method=cash"));

        // The same client again: the client steps are skipped.
        Assert.Equal(5, Module1.SaveOrder(engine, Order(2L, 42L, "tea")));
        Assert.Equal(1, service.Count("clients"));
        Assert.Equal(1, service.Count("addresses"));

        // No items: one step saves nothing.
        Assert.Equal(4, Module1.SaveOrder(engine, Order(3L, 42L)));
    }

    [Fact]
    public void SaveOrderWithoutTheServiceSavesNothing()
    {
        service.Dispose();

        // With the service stopped, every post fails and the return is 0.
        Assert.Equal(0, Module1.SaveOrder(engine, Order(1L, 42L, "soup")));
    }

    [Fact]
    public void InitializeConnectionSetsTheSecureDefaults()
    {
        CONNECTION_OBJECT* connection = Native.New<CONNECTION_OBJECT>(376u);
        // The old host shows InitializeConnection empties the host string rather than leaving it.
        Native.Set(connection, 12, "old.host");

        Module1.InitializeConnection(connection);

        Assert.Equal(443, *(short*)connection);
        Assert.Equal(0x800000, *(int*)((nint)connection + 4));
        Assert.Equal(0, *(int*)((nint)connection + 8));
        Assert.Equal("", Native.Get(connection, 12));
    }
}
