using System.Data;

namespace PELDERIX.Global
{
    /// <summary>A business object whose rows a list shows.</summary>
    public interface IList
    {
        bool isExits(DataRowView drv);
    }
}
