namespace BlazorApp.Components.Pages.TodoPage;
public class TodoItem
{
    public int Id { get; set; }
    public string Title { get; set; } = string.Empty;
    /// <summary>
    /// Dates are plain text; tests compare them against yyyy-MM-dd strings.
    /// </summary>
    public string InputDate { get; set; } = string.Empty;
    public string SuccessDate { get; set; } = string.Empty;
    public bool IsDone { get; set; }
}
