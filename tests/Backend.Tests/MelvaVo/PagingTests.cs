/*
 * Covers MelvaVo paging: PagedList over queryables and lists, ExtendedPagedList with an extra
 * payload, the EF Core async paging extensions against an in-memory database, and
 * MostRecentlyUsedList. Items carry only an Id, so each assertion can check exactly which ids a
 * page holds.
 */
using MelvaVo.Extensions.Core.Collections;
using MelvaVo.Extensions.Core.Entities;
using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Backend.Tests.MelvaVo;

public class PagingTests
{
    public class Item : IEntityIdProvider
    {
        public int Id { get; set; }
        public int GetId() => Id;
    }

    private class ItemContext(DbContextOptions<ItemContext> options) : DbContext(options)
    {
        public DbSet<Item> Items => Set<Item>();
    }

    /// <summary>
    /// Ids run from 1 to count, so page N of size S starts at id (N-1)*S+1.
    /// </summary>
    private static IQueryable<Item> Items(int count) => Enumerable.Range(1, count).Select(i => new Item { Id = i }).AsQueryable();

    [Fact]
    public void A_short_last_page_holds_the_rest()
    {
        // Page 3 of 25 items at 10 per page skips 20 and holds ids 21 to 25, the last of 3 pages.
        var page = new PagedList<Item>(Items(25), 3, 10);

        Assert.Equal(new[] { 21, 22, 23, 24, 25 }, page.Items.Select(i => i.Id));
        Assert.Equal(3, page.PageCount);
        Assert.True(page.HasPreviousPage);
        Assert.False(page.HasNextPage);
        Assert.True(page.IsLastPage);
        Assert.Equal(21, page.FirstItemOnPage);
        Assert.Equal(25, page.LastItemOnPage);
    }

    [Fact]
    public void A_page_past_the_end_is_empty_and_a_single_page_resets_to_one()
    {
        // Page 5 of a 3-page list keeps that number and holds nothing.
        var pastTheEnd = new PagedList<Item>(Items(25).ToList(), 5, 10);
        Assert.Empty(pastTheEnd.Items);
        Assert.True(pastTheEnd.IsLastPage);

        // Four items fit on one page, so asking the queryable overload for page 3 resets to page
        // 1.
        var single = new PagedList<Item>(Items(4), 3, 10);
        Assert.Equal(1, single.PageNumber);
        Assert.True(single.IsFirstPage);
        Assert.Equal(4, single.Items.Count);
    }

    [Fact]
    public void A_page_number_or_size_of_zero_falls_back_to_the_first_page_of_ten()
    {
        // Page 0 becomes page 1, starting at item 1 with 10 items.
        var pageZero = new PagedList<Item>(Items(25).ToList(), 0, 10);
        Assert.Equal((1, 1, 10), (pageZero.PageNumber, pageZero.FirstItemOnPage, pageZero.Items.Count));

        // Size 0 becomes 10, so 4 items make 1 page and page 3 falls back to 1.
        var sizeZero = new PagedList<Item>(Items(4), 3, 0);
        Assert.Equal((10, 1, 1, 4), (sizeZero.PageSize, sizeZero.PageCount, sizeZero.PageNumber, sizeZero.Items.Count));

        Assert.Equal(1, new ExtendedPagedList<Item, string>(Items(15), 0, 10, 15, "extra").PageNumber);
    }

    [Fact]
    public void ExtendedPagedList_pages_and_keeps_its_extension()
    {
        // The fourth argument is the total count. With 15 items and page 2 of size 10, 5 remain,
        // and ToPagedList keeps that total.
        var page = new ExtendedPagedList<Item, string>(Items(15), 2, 10, 15, "extra");

        Assert.Equal(5, page.Items.Count);
        Assert.Equal("extra", page.Extension);
        Assert.Equal(15, PagedList<Item>.ToPagedList(page).TotalItemCount);
    }

    [Fact]
    public async Task AsPagedListAsync_pages_an_ef_core_query()
    {
        // A new database name each run keeps this test's rows apart from any other in-memory
        // store.
        using var context = new ItemContext(new DbContextOptionsBuilder<ItemContext>().UseInMemoryDatabase(Guid.NewGuid().ToString()).Options);
        context.Items.AddRange(Items(12));
        await context.SaveChangesAsync();

        var page = await context.Items.OrderBy(i => i.Id).AsPagedListAsync(2, 5);
        // Page 3 at 5 per page starts at id 11, leaving only 11 and 12 of the 12 rows.
        var extended = await context.Items.OrderBy(i => i.Id).AsExtendedPagedListAsync(3, 5, "sum");
        // A null query gives an empty page rather than an exception.
        var none = await ((IQueryable<Item>)null).AsPagedListAsync(1, 5);

        Assert.Equal(new[] { 6, 7, 8, 9, 10 }, page.Items.Select(i => i.Id));
        Assert.Equal(12, page.TotalItemCount);
        Assert.Equal(new[] { 11, 12 }, extended.Items.Select(i => i.Id));
        Assert.Equal("sum", extended.Extension);
        Assert.Empty(none.Items);
    }

    [Fact]
    public void MostRecentlyUsedList_drops_the_oldest_past_its_limit()
    {
        // With a limit of 2, the third add drops the entry with the oldest timestamp, id 1, and
        // items come back newest first.
        var list = new MostRecentlyUsedList<Item>(2);
        var start = DateTime.UtcNow.AddMinutes(-1);
        list.Add(new Item { Id = 1 }, 1, start);
        list.Add(new Item { Id = 2 }, 2, start.AddSeconds(1));
        list.Add(new Item { Id = 3 }, 3, start.AddSeconds(2));

        Assert.Equal(new[] { 3, 2 }, list.Items.Select(i => i.Id));

        // Adding an item with id 2 again, with no key or time, moves it to the front.
        list.Add(new Item { Id = 2 });
        Assert.Equal(2, list.Items.First().Id);
    }
}
