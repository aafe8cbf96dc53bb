/*
 * Defines an I/O port whose Type reports "Output", built from a name and an index.
 */
namespace Rennotia.SoftMotionCard.Tool
{
    public class SgIoOutput : SgIoPort
    {
        public SgIoOutput(string name, int index)
        {
            this.Name = name;
            this.Index = index;
        }

        public override string Type => "Output";
    }
}
