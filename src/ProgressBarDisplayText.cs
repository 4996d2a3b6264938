/*
 * Chooses what CustomProgressBar writes over its fill: its percentage or a custom text.
 */
namespace PhotoAlbum
{
    public enum ProgressBarDisplayText
    {
        Percentage,
        CustomText
    }
}
