// Stand-in for FA.Form.Control.FALabel of the application framework (not available): a label
// showing its Value (a caption or a looked-up name).
namespace FA.Form.Control
{
    public class FALabel : C1.Win.C1Input.C1Label
    {
    }
}
