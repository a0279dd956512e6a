namespace MIROZO.OpenNURBS
{
    // Summary:
    //     Interface to a text entity class.
    public interface IOnTextEntity2 : IOnAnnotation2    {
        // Summary:
        //     Returns the index of the font used by this text in the document's font table.
        //
        // Returns:
        //     The font index.
        int FontIndex();
    }
}
