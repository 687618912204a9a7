#pragma warning disable 1591

namespace torlaNex.Remoting.Contract {
    /// <remarks/>
	[System.ServiceModel.MessageContractAttribute(WrapperName="getAttributes", WrapperNamespace="torlaNex.ServiceModel.CCR", IsWrapped=true)]
	public partial class getAttributesRequest {
		
		/// <summary>
		/// Order fixes each member's position in the message body, so renumbering changes the wire
		/// format.
		/// </summary>
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="torlaNex.ServiceModel.CCR", Order=0)]
		public torlaNex.Remoting.Print.Article[] articles;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="torlaNex.ServiceModel.CCR", Order=1)]
		public long editionId;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="torlaNex.ServiceModel.CCR", Order=2)]
		public torlaNex.Remoting.Print.AttributeSet attrSet;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="torlaNex.ServiceModel.CCR", Order=3)]
		public bool preview;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="torlaNex.ServiceModel.CCR", Order=4)]
		public bool applyFormatters;
		
		/// <summary>
		/// Nullable, so a request can carry no value here, which differs from an explicit false.
		/// </summary>
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="torlaNex.ServiceModel.CCR", Order=5)]
		public System.Nullable<bool> isHighRes;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="torlaNex.ServiceModel.CCR", Order=6)]
		public torlaNex.Remoting.Print.ArticleIdResourceFileId[] articleIdAndResourceFileId;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="torlaNex.ServiceModel.CCR", Order=7)]
		public bool onlyAttributeData;
		
		/// <remarks/>
		public getAttributesRequest() {
		}
		
		/// <remarks/>
		public getAttributesRequest(torlaNex.Remoting.Print.Article[] articles, long editionId, torlaNex.Remoting.Print.AttributeSet attrSet, bool preview, bool applyFormatters) {
			this.articles = articles;
			this.editionId = editionId;
			this.attrSet = attrSet;
			this.preview = preview;
			this.applyFormatters = applyFormatters;
		}
	}
}
