/*
 * Holds a letter part and a number part, plus their earlier values; ToString joins them, "B" and 7
 * giving "B-7".
 */
namespace NickNamePointerPlugin
{
    public class NextNos
    {

        public string Alpha { get; set; }
        public int No { get; set; }

        public string PrevAlpha { get; set; }

        public int PrevNo { get; set; }
        public override string ToString()
        {
            return string.Format("{0}-{1}", Alpha, No);
        }
    }
}
