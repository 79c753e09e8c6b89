/*
 * Checks each CMS query handler against a small fixed data set whose rows are picked to hit
 * ordering ties, null weightings, null flags and hidden rows. The constructor opens one in-memory
 * SQLite connection, builds the module on it, creates the schema, and seeds pages, contents,
 * navigations and options through EF and assets through raw SQL. Each test then sends queries
 * through Send and compares ids or titles with the seeded rows. xUnit builds a new instance for
 * each test, so every test starts from the same data.
 */
using IxneLio.CMS.Application.Assets.Queries;
using IxneLio.CMS.Application.Contents.Queries;
using IxneLio.CMS.Application.Navigation.Queries;
using IxneLio.CMS.Application.Options.Queries;
using IxneLio.CMS.Application.Pages.Queries;
using IxneLio.CMS.Domain.Contents;
using IxneLio.CMS.Domain.Navigation;
using IxneLio.CMS.Domain.Options;
using IxneLio.CMS.Domain.Pages;
using IxneLio.CMS.Extensions;
using IxneLio.Core;
using MediatR;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace IxneLio.CMS.Tests;

/// <summary>
/// Sends each query through MediatR, with the module wired as the example host wires it, over an
/// in-memory SQLite database that holds the rows below.
/// </summary>
public sealed class CmsQueryTests : IDisposable
{
    /// <summary>
    /// An in-memory SQLite database lives only while a connection to it is open; handing this one
    /// connection to UseSqlite lets every scope's context see the same seeded rows.
    /// </summary>
    private readonly SqliteConnection _connection = new("Data Source=:memory:");
    private readonly ServiceProvider _provider;

    public CmsQueryTests()
    {
        _connection.Open();
        _provider = new IxneLioBuilder(new ServiceCollection())
            .AddCms()
            .AddDbContext<SiteDbContext>(o => o.UseSqlite(_connection))
            .Build();
        using var scope = _provider.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<SiteDbContext>();
        db.Database.EnsureCreated();
        // Pages 1 and 4 are active and flagged home, page 3 is flagged and earliest but inactive,
        // and page 2 is the oldest active page but has a null flag.
        db.CmsPages.AddRange(
            Page(1, "Home", true, "home", new DateTime(2020, 1, 2), true),
            Page(2, "About", true, "about", new DateTime(2019, 1, 1), null),
            Page(3, "Old home", false, "old", new DateTime(2020, 1, 1), true),
            Page(4, "Later home", true, "later", new DateTime(2021, 1, 1), true));
        // Page 1's weightings 2, 0 and null show the null-as-zero order: ids 2 and 3 tie at 0 and
        // are split by id.
        db.CmsPageContents.AddRange(
            new CmsPageContent { Id = 1, PageId = 1, Weighting = 2 },
            new CmsPageContent { Id = 2, PageId = 1, Weighting = 0 },
            new CmsPageContent { Id = 3, PageId = 1, Weighting = null },
            new CmsPageContent { Id = 4, PageId = 2, Weighting = 1 });
        // Entry 3 points at inactive page 3, and entry 4 sits under parent 9, so the parent-0 test
        // never sees it.
        db.CmsNavigations.AddRange(
            new CmsNavigation { Id = 1, PageId = 1, AdultId = 0, Weighting = 5 },
            new CmsNavigation { Id = 2, PageId = 2, AdultId = 0, Weighting = 1 },
            new CmsNavigation { Id = 3, PageId = 3, AdultId = 0, Weighting = 0 },
            new CmsNavigation { Id = 4, PageId = 4, AdultId = 9, Weighting = 0 },
            new CmsNavigation { Id = 5, PageId = 1, AdultId = 0, Weighting = 3 });
        // The ids run opposite to the expected order so the type-then-title sort shows: type 1
        // first, then titles a and b.
        db.CmsOptions.AddRange(
            new CmsOption { Id = 1, Title = "b", TypeId = 2 },
            new CmsOption { Id = 2, Title = "a", TypeId = 2 },
            new CmsOption { Id = 3, Title = "z", TypeId = 1 });
        db.SaveChanges();
        // isVisible as raw column values: the mapping reads only 1 as true.
        foreach (var (id, weighting, isVisible) in new (int, int?, int?)[] { (1, 1, 1), (2, 0, null), (3, null, 1), (4, 0, 0), (5, 0, 2), (6, 0, 1) })
        {
            var contentId = id == 6 ? 4 : 1;
            // Raw SQL can store null, 0 and 2 in isVisible, which the entity's flag could not
            // write; ExecuteSql turns the interpolated values into parameters. Asset 6 belongs to
            // content 4, the rest to content 1.
            db.Database.ExecuteSql($"INSERT INTO _cmsPageContentAssets (id, pageContentId, weighting, isVisible) VALUES ({id}, {contentId}, {weighting}, {isVisible})");
        }
    }

    public void Dispose()
    {
        _provider.Dispose();
        _connection.Dispose();
    }

    private static CmsPage Page(int id, string title, bool active, string permlink, DateTime added, bool? home) =>
        new() { Id = id, Title = title, IsActive = active, PermLink = permlink, DateAdded = added, IsHomePage = home };

    private async Task<T> Send<T>(IRequest<T> query)
    {
        using var scope = _provider.CreateScope();
        return await scope.ServiceProvider.GetRequiredService<IMediator>().Send(query);
    }

    [Fact]
    public async Task GetPageQuery_ReturnsThePageWithThatId()
    {
        Assert.Equal("About", (await Send(new GetPageQuery(2))).Title);
    }

    [Fact]
    public async Task GetPageByPermlinkQuery_ReturnsThePageWithThatPermlink()
    {
        Assert.Equal(4, (await Send(new GetPageByPermlinkQuery("later"))).Id);
    }

    [Fact]
    public async Task GetHomePageQuery_TakesTheEarliestFlaggedPageAndNeverANullFlag()
    {
        // About is older than Home but its IsHomePage is null; Later home is flagged but newer.
        Assert.Equal("Home", (await Send(new GetHomePageQuery())).Title);
    }

    [Fact]
    public async Task GetContentsByPageQuery_OrdersByWeightingWithNullAsZeroThenId()
    {
        var contents = await Send(new GetContentsByPageQuery(1));
        Assert.Equal([2, 3, 1], contents.Select(c => c.Id));
    }

    [Fact]
    public async Task GetAssetsByContentQuery_ListsTheVisibleAssetsOfTheBlockByWeighting()
    {
        var assets = await Send(new GetAssetsByContentQuery(1));
        // Only assets 1 and 3 store isVisible 1; asset 3's null weighting counts as 0 and sorts
        // before asset 1's weighting of 1.
        Assert.Equal([3, 1], assets.Select(a => a.Id));
    }

    [Fact]
    public async Task GetNavigationsByParentQuery_DropsInactivePagesAndLoadsPage()
    {
        var entries = await Send(new GetNavigationsByParentQuery(0));
        // Entry 3 drops out with inactive page 3; the rest sort by weightings 1, 3 and 5, and
        // entries 5 and 1 both carry the included page 1.
        Assert.Equal([2, 5, 1], entries.Select(n => n.Id));
        Assert.Equal(["About", "Home", "Home"], entries.Select(n => n.Page!.Title));
    }

    [Fact]
    public async Task GetOptionQuery_ReturnsTheOptionWithThatId()
    {
        Assert.Equal("a", (await Send(new GetOptionQuery(2))).Title);
    }

    [Fact]
    public async Task GetOptionsByTitleQuery_ReturnsTheOptionWithThatTitle()
    {
        Assert.Equal(3, (await Send(new GetOptionsByTitleQuery("z"))).Id);
    }

    [Fact]
    public async Task GetOptionsQuery_OrdersByTypeThenTitle()
    {
        var options = await Send(new GetOptionsQuery());
        Assert.Equal([3, 2, 1], options.Select(o => o.Id));
    }

    [Fact]
    public async Task InactivePages_AreLeftOutUnlessShowHidden()
    {
        Assert.Null(await Send(new GetPageQuery(3)));
        Assert.Equal(3, (await Send(new GetPageQuery(3, showHidden: true))).Id);
        Assert.Null(await Send(new GetPageByPermlinkQuery("old")));
        Assert.Equal(3, (await Send(new GetPageByPermlinkQuery("old", showHidden: true))).Id);
        // With hidden pages allowed, page 3 is now the earliest flagged page, a day before Home.
        Assert.Equal(3, (await Send(new GetHomePageQuery(showHidden: true))).Id);
    }

    [Fact]
    public async Task AssetsWhoseIsVisibleIsNotOne_AreLeftOutUnlessShowHidden()
    {
        var assets = await Send(new GetAssetsByContentQuery(1, showHidden: true));
        // Weightings 0, null, 0, 0 and 1 give this order, with ties broken by id; asset 5's raw
        // isVisible of 2 is expected to read as false.
        Assert.Equal([2, 3, 4, 5, 1], assets.Select(a => a.Id));
        Assert.Equal([null, true, false, false, true], assets.Select(a => a.IsVisible));
    }

    [Fact]
    public async Task NoMatch_GivesNullOrAnEmptyList()
    {
        // showHidden is set wherever the query takes it, so an empty answer comes from the missing
        // id and not from the visibility filter.
        Assert.Null(await Send(new GetPageQuery(99, showHidden: true)));
        Assert.Null(await Send(new GetPageByPermlinkQuery("none", showHidden: true)));
        Assert.Null(await Send(new GetOptionQuery(99)));
        Assert.Null(await Send(new GetOptionsByTitleQuery("none")));
        Assert.Empty(await Send(new GetContentsByPageQuery(99)));
        Assert.Empty(await Send(new GetAssetsByContentQuery(99, showHidden: true)));
        Assert.Empty(await Send(new GetNavigationsByParentQuery(99)));
    }
}
