/*
 * Describes a change report as two lists, tags added and tags deleted. Each list is grouped per
 * layer with a num count and the ant and uid of every tag, and all lists start empty rather than
 * null.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.FileCabinet
{
    public class FileCabinetReport
    {
        public List<ReportTag> add { get; set; } 
            = new List<ReportTag>();

        public List<ReportTag> delete { get; set; }
            = new List<ReportTag>();
    }

    public  class ReportTag
    {
        public int layer { get; set; }

        public int num { get; set; }

        public List<TagUid> uid { get; set; }
            = new List<TagUid>();
        
    }

    public class TagUid
    {
        public int ant {  get; set; }
        public string uid { get; set; }
    }
}
