// The host application's part: its DbContext exposes ICmsContext, SQLite stands in for the site's
// database, the module is plugged in with AddCms(), and one query is sent per run.
using System.Text.Json;
using IxneLio.CMS.Application.Assets.Queries;
using IxneLio.CMS.Application.Contents.Queries;
using IxneLio.CMS.Application.Navigation.Queries;
using IxneLio.CMS.Application.Options.Queries;
using IxneLio.CMS.Application.Pages.Queries;
using IxneLio.CMS.Domain.Assets;
using IxneLio.CMS.Domain.Contents;
using IxneLio.CMS.Domain.Navigation;
using IxneLio.CMS.Domain.Options;
using IxneLio.CMS.Domain.Pages;
using IxneLio.CMS.Extensions;
using IxneLio.CMS.Infrastructure;
using IxneLio.Core;
using IxneLio.Core.Data;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

// --hidden may appear anywhere; taking it out first fixes the positional arguments: rest[0] is the
// database file, rest[1] the query name and rest[2] its argument.
var hidden = args.Contains("--hidden");
var rest = args.Where(a => a != "--hidden").ToArray();
// The pattern string x matches only a non-null argument, so a name that needs one but lacks it
// falls to the discard and gives usage; home and options ignore any third argument, and the
// navigation and option queries take no hidden flag. For site.db contents 7 --hidden, rest is
// [site.db, contents, 7] and the query is GetContentsByPageQuery(7, true). A non-numeric id makes
// int.Parse throw instead of printing usage.
object? query = rest.Length < 2 ? null : (rest[1], rest.Length > 2 ? rest[2] : null) switch
{
    ("page", string id) => new GetPageQuery(int.Parse(id), hidden),
    ("permlink", string permlink) => new GetPageByPermlinkQuery(permlink, hidden),
    ("home", _) => new GetHomePageQuery(hidden),
    ("contents", string pageId) => new GetContentsByPageQuery(int.Parse(pageId), hidden),
    ("assets", string contentId) => new GetAssetsByContentQuery(int.Parse(contentId), hidden),
    ("navigation", string adultId) => new GetNavigationsByParentQuery(int.Parse(adultId)),
    ("option", string id) => new GetOptionQuery(int.Parse(id)),
    ("option-title", string title) => new GetOptionsByTitleQuery(title),
    ("options", _) => new GetOptionsQuery(),
    _ => null,
};
if (query is null)
{
    Console.Error.WriteLine("usage: DBFILE (page ID | permlink TEXT | home | contents PAGEID | assets CONTENTID"
        + " | navigation ADULTID | option ID | option-title TITLE | options) [--hidden]");
    return 2;
}

using var provider = new IxneLioBuilder(new ServiceCollection())
    .AddCms()
    .AddDbContext<SiteDbContext>(o => o.UseSqlite($"Data Source={rest[0]}"))
    .Build();
using var scope = provider.CreateScope();
// Creates the mapped tables when the database has none, so a new file gives empty results instead
// of a missing-table error.
scope.ServiceProvider.GetRequiredService<SiteDbContext>().Database.EnsureCreated();
// Send(object) picks the handler from the query's runtime type, so the result is untyped and goes
// straight to the serializer.
var result = await scope.ServiceProvider.GetRequiredService<IMediator>().Send(query);
Console.WriteLine(JsonSerializer.Serialize(result, new JsonSerializerOptions { WriteIndented = true }));
return 0;

/// <summary>
/// The application's DbContext: the module maps its tables onto it because it implements
/// ICmsContext.
/// </summary>
public class SiteDbContext(DbContextOptions<SiteDbContext> options, IEnumerable<IEntityModelConfiguration> configurations)
    : CoreDbContext(options, configurations), ICmsContext
{
    public DbSet<CmsPageContent> CmsPageContents { get; set; } = null!;
    public DbSet<CmsPageContentAsset> CmsPageContentAssets { get; set; } = null!;
    public DbSet<CmsPage> CmsPages { get; set; } = null!;
    public DbSet<CmsNavigation> CmsNavigations { get; set; } = null!;
    public DbSet<CmsOption> CmsOptions { get; set; } = null!;
}
