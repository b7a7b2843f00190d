/*
 * Shows stories for a caller, either by a nullable id or by story type, and preloads pages by
 * type. The ShowIfNotSeen overloads add the onlyIfFirstTrip and awaitClose flags one at a time.
 */
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Models;

namespace MelriFen.Core.Services.Internal
{
    public interface IStoryService
    {
        /// <summary>
        /// The id overload returns a plain Task; every type-based overload returns
        /// Task&lt;VoidResult&gt;.
        /// </summary>
        Task Show(StoryCaller caller, int? id);

        Task<VoidResult> Show(StoryCaller caller, StoryType storyType);

        Task<VoidResult> Show(StoryCaller caller, StoryType storyType, bool awaitClose);

        Task<VoidResult> ShowIfNotSeen(StoryCaller caller, StoryType storyType);

        Task<VoidResult> ShowIfNotSeen(StoryCaller caller, StoryType storyType, bool onlyIfFirstTrip);

        Task<VoidResult> ShowIfNotSeen(StoryCaller caller, StoryType storyType, bool onlyIfFirstTrip, bool awaitClose);

        void PreloadStoryPages(StoryType storyType);

        void PreloadStoryPagesIfNotSeen(StoryType storyType);
    }
}
