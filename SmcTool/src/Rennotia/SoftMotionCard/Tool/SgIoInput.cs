/*
 * Defines an I/O port whose Type reports "Input", built from a name and an index.
 */
namespace Rennotia.SoftMotionCard.Tool
{
    internal class SgIoInput : SgIoPort
    {
        public SgIoInput(string name, int index)
        {
            this.Name = name;
            this.Index = index;
        }

        public override string Type => "Input";
    }
}
