/*
 * Holds the same three id members as AttachmentDTO in the same contract order, but without the
 * content string. It describes an attachment without carrying its body.
 */
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Attachments
{
    [DataContract(Name = "AttachmentInfo", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AttachmentInfoDTO
    {
        [DataMember(Order = 1)]
        public int Attachment_Id
        {
            get;
            set;
        }

        [DataMember(Order = 2)]
        public int? DTOccasion_Id
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        public int FileType_Id
        {
            get;
            set;
        }

        public AttachmentInfoDTO()
        {
        }
    }
}
