/*
 * Has no JSON attributes, so any serialization uses the plain property names.
 */
namespace MelriFen.Api.Dto
{
    public class StoryPageDto
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string StoryName { get; set; }

        public string ImageUrl { get; set; }
    }
}
