/*
 * Keeps to-do items in two lists, open items in ascending Id order and done items in descending Id
 * order, and moves an item between them when toggled. New Ids are derived from the ends of both
 * lists, so both orderings must hold for Ids to stay unique. Callers pass the item's index within
 * the list it currently sits in.
 */
using BlazorApp.PrefixCSharp;
using Microsoft.AspNetCore.Components;

namespace BlazorApp.Components.Pages.TodoPage;
public partial class Todo : ComponentBase
{
    private string? newTodo;
    private List<TodoItem> todos = [];
    private List<TodoItem> doneTodos = [];

    private void AddTodo()
    {
        if (!string.IsNullOrWhiteSpace(newTodo))
        {
            todos.Add(new TodoItem
            {
                Id = new Func<int>(() =>
                {
                    int nextId = 0;
                    // Under descending order, doneTodos[0] holds the highest done Id.
                    if (doneTodos.Count > 0) nextId = doneTodos[0].Id + 1;
                    // The new Id is one past the larger of the two list maxima. For example, a
                    // done head of 5 and a last open Id of 3 give 6.
                    if (todos.Count > 0) nextId = todos[todos.Count - 1].Id + 1 > nextId ? todos[todos.Count - 1].Id + 1 : nextId;
                    return nextId;
                })(),
                Title = newTodo,
                InputDate = DateTime.Now.ToString("yyyy-MM-dd")
            });
            newTodo = string.Empty;
        }
    }

    private void ToggleTodo(TodoItem todo, int index)
    {
        if(todo.IsDone){
            todo.SuccessDate = string.Empty;
            todo.IsDone = todo.IsDone.Toggle();
            doneTodos.RemoveAt(index);
            todos.Add(todo);
            todos = SortList(todos);
        }
        else{
            todo.SuccessDate = DateTime.Now.ToString("yyyy-MM-dd");
            todo.IsDone = todo.IsDone.Toggle();
            todos.RemoveAt(index);
            doneTodos.Add(todo);
            doneTodos = SortList(doneTodos, true);
        }

    }

    private List<TodoItem> SortList(List<TodoItem> list, bool reverse = false){
        return reverse ? list.OrderByDescending(todo => todo.Id).ToList() : list.OrderBy(todo => todo.Id).ToList();
    }

    /// <summary>
    /// The item's IsDone flag selects which list index applies to.
    /// </summary>
    private void RemoveList(TodoItem todo, int index){
        if(todo.IsDone) doneTodos.RemoveAt(index); 
        else todos.RemoveAt(index);
    }
}
