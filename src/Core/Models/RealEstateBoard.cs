/*
 * Holds a board's id and display name as public fields filled by the constructor.
 */
namespace Syrodor.Core.Models {
    public class RealEstateBoard {
        public string Id;
        public string Name;

        public RealEstateBoard(string id, string name) {
            Id = id;
            Name = name;
        }
    }
}
