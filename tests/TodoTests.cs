using Bunit;
using BlazorApp.Components.Pages.TodoPage;
using Xunit;

namespace BlazorApp.Tests;

public class TodoTests : BunitContext
{
    /// <summary>
    /// Computed once when the class loads, in the same yyyy-MM-dd form that the assertions expect
    /// to follow the date labels in the markup.
    /// </summary>
    private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

    private IRenderedComponent<Todo> RenderWith(params string[] titles)
    {
        var page = Render<Todo>();
        foreach (var title in titles) Add(page, title);
        return page;
    }

    private static void Add(IRenderedComponent<Todo> page, string title)
    {
        // Change raises the input's change event with the title, and the click then goes to the
        // first button in the markup.
        page.Find("input[placeholder]").Change(title);
        page.Find("button").Click();
    }

    private static string[] Titles(IRenderedComponent<Todo> page, int list) =>
        page.FindAll("ul")[list].QuerySelectorAll(".normal-text").Select(e => e.TextContent.Trim()).ToArray();

    /// <summary>
    /// With the default selector the click lands on the nth item row; passing "button" targets the
    /// nth button in that list instead.
    /// </summary>
    private static void Click(IRenderedComponent<Todo> page, int list, int item, string selector = ".list-item") =>
        page.FindAll("ul")[list].QuerySelectorAll(selector)[item].Click();

    [Fact]
    public void AddIgnoresBlankAndAppendsWithTodaysDate()
    {
        // Empty and whitespace-only titles are both expected to add nothing, so the empty-list
        // message is still shown.
        var page = RenderWith("", "   ");
        Assert.Contains("비어있습니다.", page.Markup);

        Add(page, "a");
        Add(page, "b");
        Assert.Equal(["a", "b"], Titles(page, 0));
        Assert.Equal("Todo (2)", page.Find("h1").TextContent);
        Assert.Contains($"생성일: {Today}", page.Markup);
        Assert.DoesNotContain("비어있습니다.", page.Markup);
    }

    [Fact]
    public void ClickingAnOpenTodoMovesItToDoneNewestFirst()
    {
        var page = RenderWith("a", "b", "c");
        // Each click takes whatever is currently the first open item: a first, then b, leaving c
        // open, and the done list shows b before a.
        Click(page, 0, 0);
        Click(page, 0, 0);

        Assert.Equal(["c"], Titles(page, 0));
        Assert.Equal(["b", "a"], Titles(page, 1));
        Assert.Equal("Todo (1)", page.Find("h1").TextContent);
        Assert.Contains("Done List", page.Markup);
        Assert.Contains($"마감일: {Today}", page.Markup);
        Assert.Equal(2, page.FindAll("ul")[1].QuerySelectorAll(".normal-text del").Length);
    }

    [Fact]
    public void UndoneTodosReturnInIdOrderAndNewIdsStayAboveDoneOnes()
    {
        var page = RenderWith("a", "b");
        Click(page, 0, 0);
        Click(page, 0, 0);
        Add(page, "c");
        // The done list is [b, a] here, so index 1 is a and index 0 is b; restoring both must give
        // a, b, c in id order, with c after them.
        Click(page, 1, 1);
        Click(page, 1, 0);

        Assert.Equal(["a", "b", "c"], Titles(page, 0));
        Assert.DoesNotContain("마감일", page.Markup);
        Assert.DoesNotContain("Done List", page.Markup);
    }

    [Fact]
    public void TrashButtonRemovesFromEitherList()
    {
        var page = RenderWith("a", "b", "c");
        // Moves c to the done list, then trashes a, which is now the first open item.
        Click(page, 0, 2);
        Click(page, 0, 0, "button");

        Assert.Equal(["b"], Titles(page, 0));
        Assert.Equal(["c"], Titles(page, 1));

        // Trashes c from the done list, which leaves it empty while one open item remains.
        Click(page, 1, 0, "button");
        Assert.Equal(["b"], Titles(page, 0));
        Assert.Empty(Titles(page, 1));
        Assert.Equal("Todo (1)", page.Find("h1").TextContent);
    }
}
