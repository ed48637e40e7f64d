/*
 * Carries one attachment record: its id, the optional DTOccasion_Id it belongs to, its file type,
 * and its content as a string. The DatabaseField attributes name the DTO_Attachment columns that
 * the three ids map to.
 */
using System.Runtime.Serialization;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Abstract.Attributes;

namespace ZENDADOR.Services.Services.Attachments
{
    [DataContract(Name = "Attachment", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class AttachmentDTO
    {
        [DataMember(Order = 1)]
        [DatabaseField("DTO_Attachment", "Attachment_Id")]
        public int Attachment_Id
        {
            get;
            set;
        }

        [DataMember(Order = 2)]
        [DatabaseField("DTO_Attachment", "DTOccasion_Id")]
        public int? DTOccasion_Id
        {
            get;
            set;
        }

        [DataMember(Order = 3)]
        [DatabaseField("DTO_Attachment", "FileType_Id")]
        public int FileType_Id
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the three id members, the content member has only a Term and no DatabaseField
        /// mapping.
        /// </summary>
        [DataMember(Order = 4)]
        [Term("Attachment content")]
        public string Attachment
        {
            get;
            set;
        }

        public AttachmentDTO()
        {
        }
    }
}
