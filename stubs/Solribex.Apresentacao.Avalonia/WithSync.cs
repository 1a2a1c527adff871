// Stand-in for the maker's WithSync extension: awaits a task and resumes on the caller's context.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Solribex.Presentation.View
{
    public static class TaskExtensions
    {
        public static ConfiguredTaskAwaitable WithSync(this Task tarefa) => tarefa.ConfigureAwait(true);

        public static ConfiguredTaskAwaitable<T> WithSync<T>(this Task<T> tarefa) => tarefa.ConfigureAwait(true);
    }
}
