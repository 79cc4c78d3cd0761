/*
 * Lets a property grid edit a GeoMetadata record and write back only the fields the user changed.
 * GeoMetadataUI's constructor copies the identification, product, distribution, document and
 * attachment sections into private fields, which the String_* properties expose; the nested
 * DistributorUI and DistributorContactUI do the same one and two levels down, and MetadataAnnex
 * wraps the attachment image. Each String_* property has a private ShouldSerialize method that
 * compares its field with the value still held by the wrapped objects. The public ShouldSerialize
 * methods ask the component model whether any visible property reports a change. Save walks the
 * sections in turn, writing changed fields into existing or newly created section objects and
 * dropping new sections that received nothing. MetadataKeysTypeEditor supplies the grid's keyword
 * dialog, and MetadataAnnexConverter rebuilds the annex object when its image changes.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using RalteTec.GeoObjects.Metadata;
using RalteTec.GDBManager.Plugin.Properties;
namespace RalteTec.GDBManager
{
	/// <summary>
	/// GeoMetadataUI - MapGIS数据集系统元数据信息,也是元数据编辑的UI类
	/// </summary>
	/// <remarks>MapGIS数据集系统元数据信息,也是元数据编辑的UI类</remarks>
	internal class GeoMetadataUI:XObject
	{
		#region 属性，字段变量

		/// <summary>
		/// The record being edited, or null. It is kept so the ShouldSerialize methods can compare
		/// field values with what is stored. Save replaces it with a new GeoMetadata when it is
		/// null and something changed.
		/// </summary>
		private GeoMetadata metaData;

		/// <summary>
		/// Working copies of the identification section. The constructor fills them and the
		/// String_MD* identification properties edit them.
		/// </summary>
		private string title;
		private string subTitle;
		private string keys;
		private string summary;

		/// <summary>
		/// Null means no date. The constructor leaves these null when the stored date equals
		/// DateTime.MinValue, which is how an unset date is read.
		/// </summary>
		private DateTime? produceDate;
		private DateTime? updateDate;
		private string version;
		private DateTime? publishDate;
		private string membershipCompany;
		private string produceCompany;
		private string publishCompany;

		/// <summary>
		/// Working copies of the distribution medium and format, filled only when the record has a
		/// distribution section.
		/// </summary>
		private string dMedium;
		private string dFormat;
        /// <summary>
        /// Created up front so the distributor entry is never null, even when the record has no
        /// distribution section. The constructor loads it only when such a section exists.
        /// </summary>
        private DistributorUI distributorUI = new DistributorUI();

		private string useConstraint;

		/// <summary>
		/// Starts at default(AddType). ShouldSerializeString_MDAType compares it with that default
		/// when no attachment is stored.
		/// </summary>
		private AddType addType;
		/// <summary>
		/// Holds the decoded attachment image. The grid replaces this object as a whole, through
		/// MetadataAnnexConverter, when its image changes.
		/// </summary>
		private MetadataAnnex annex = new MetadataAnnex();

		#endregion

		/// <summary>
		/// Opens the keyword dialog for String_MDKeys, to which it is attached through the Editor
		/// attribute on that property.
		/// </summary>
		internal class MetadataKeysTypeEditor : UITypeEditor
		{
			/// <summary>
			/// 获取对象可用的编辑器样式
			/// </summary>
			/// <remarks>获取对象可用的编辑器样式</remarks>
			/// <param name="context"></param>
			/// <returns></returns>
			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
			{
				// Modal makes the grid show a button that calls EditValue, rather than a
				// drop-down.
				return UITypeEditorEditStyle.Modal;
			}

			/// <summary>
			/// 编辑值
			/// </summary>
			/// <remarks>编辑值</remarks>
			/// <param name="context"></param>
			/// <param name="provider"></param>
			/// <param name="value"></param>
			/// <returns></returns>
			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				// Starting from the incoming value means cancelling the dialog returns the
				// keywords unchanged.
				object newValue = value;
				// A value that is not a string reaches the dialog as null through the as cast. The
				// using block disposes the dialog after it closes.
				using (MetadataKeysEditor editor = new MetadataKeysEditor(value as string))
				{
					if (DialogResult.OK == editor.ShowDialog())
					{
						// Only an OK result replaces the value. For example, text A edited to B
						// returns B when confirmed and A when cancelled.
						newValue = editor.StringKeys;
					}
				}
				return newValue;
			}
		}
		/// <summary>
		/// Lets the grid expand the annex into its AnnexImage child. Because
		/// GetCreateInstanceSupported returns true, the grid rebuilds the whole annex object when
		/// that child changes.
		/// </summary>
		internal class MetadataAnnexConverter:ExpandableObjectConverter
		{
			/// <summary>
			/// Returning true tells the grid the converter offers standard values.
			/// GetStandardValues is not overridden here, so the list comes from the base
			/// implementation.
			/// </summary>
			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
			/// <summary>
			/// With create-instance support, changing AnnexImage in the grid makes the grid call
			/// CreateInstance and assign the result to String_MDAData, instead of setting the child
			/// on the existing object.
			/// </summary>
			public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
			{
				return true;
			}
			/// <summary>
			/// 封装附件类
			/// </summary>
			/// <param name="context"></param>
			/// <param name="propertyValues"></param>
			/// <returns></returns>
			public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
			{
				// A fresh annex starts with a null image, so a missing or null entry yields an
				// annex with no picture.
				MetadataAnnex newAnnex = new MetadataAnnex();
				// The grid passes the current child values keyed by property name. A null
				// dictionary gives the empty annex.
				if (propertyValues != null)
				{
					try
					{
						// The as cast turns a value that is not an Image into null. Any exception
						// during the lookup is caught, and the empty annex is returned.
						Image tempImage=propertyValues["AnnexImage"] as Image;
						// The new annex's image is null, so the assignment only happens for a
						// non-null image. For example, a removed picture yields null, and ToString
						// then shows the String_None text.
						if(!object.ReferenceEquals(newAnnex.AnnexImage,tempImage))
						{
							newAnnex.AnnexImage=tempImage;
						}
					}
					catch
					{
					}
				}

				// The grid stores this through the String_MDAData setter, so the old MetadataAnnex
				// is replaced rather than modified.
				return newAnnex;
			}
		}
		/// <summary>
		/// Wraps the attachment picture so the grid shows one expandable entry with a text summary
		/// and an AnnexImage child.
		/// </summary>
		[TypeConverter(typeof(MetadataAnnexConverter))]
		internal class MetadataAnnex
		{
			private Image image;
			public MetadataAnnex()
			{

			}
			/// <summary>
			/// Stores the given image as is; it may be null.
			/// </summary>
			public MetadataAnnex(Image image)
			{
				this.image = image;
			}
			/// <summary>
			/// RefreshProperties.All makes the grid re-query every property after a change, so the
			/// parent line's summary text from ToString updates.
			/// </summary>
			[RefreshProperties(RefreshProperties.All)]
			public Image AnnexImage
			{
				get
				{
					return image;
				}
				set
				{
					image = value;
				}
			}
			/// <summary>
			/// Gives the grid's collapsed line one of two resource texts, chosen by whether an
			/// image is present.
			/// </summary>
			public override string ToString()
			{
				if (image != null)
				{
					return Resources.String_AnnixPicture;
				}
				return Resources.String_None;
			}
		}
        /// <summary>
        /// Edits an MDDistributor as an expandable grid entry, with the name property preselected
        /// through DefaultProperty. The hidden Distributor property both loads the fields and
        /// writes changes back.
        /// </summary>
        [DefaultProperty("String_MDDDtrName")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        internal class DistributorUI : XObject
        {
            /// <summary>
            /// The distributor being edited, or null. The ShouldSerialize methods compare against
            /// it, and the Distributor getter creates one when it is null and a field is set.
            /// </summary>
            private MDDistributor distributor;

            private string distributorName;
            private string organization;

            /// <summary>
            /// Created up front so the contact entry exists even when no distributor is loaded.
            /// </summary>
            private DistributorContactUI contactUI = new DistributorContactUI();

            /// <summary>
            /// DistributorUI - 元数据管理的分发者信息模型类
            /// </summary>
            /// <remarks>元数据管理的分发者信息模型类</remarks>
            public DistributorUI()
            { 
            }
            /// <summary>
            /// DistributorUI - 元数据管理的分发者信息模型类
            /// </summary>
            /// <remarks>元数据管理的分发者信息模型类</remarks>
            /// <param name="distributor"></param>
            public DistributorUI(MDDistributor distributor)
            {
                // Goes through the property setter so the name, organization and contact fields
                // are filled from the object.
                this.Distributor = distributor;
            }

            #region Property

            /// <summary>
            /// Distributor - 获取或设置正在编辑的MDDistributor对象
            /// </summary>
            /// <remarks>获取或设置正在编辑的MDDistributor对象</remarks>
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public MDDistributor Distributor
            {
                // Reading this property has a side effect. When any visible field differs from the
                // wrapped object, the differing fields are copied into it, or into a new
                // MDDistributor, before it is returned. With no change it returns the wrapped
                // object untouched, which is null if none was ever set.
                get
                {
                    // The Hidden attribute on this property keeps it out of the ShouldSerialize
                    // scan, so the scan looks at the editable entries and not at this one.
                    if (ShouldSerialize())
                    {
                        if (distributor == null)
                        {
                            distributor = new MDDistributor();
                        }
                        // Each field is written only if it differs from the wrapped value, so
                        // unchanged fields keep whatever the object already holds.
                        if (ShouldSerializeString_MDDDtrName())
                        {
                            distributor.Name = distributorName;
                        }
                        if (ShouldSerializeString_MDDDtrOrganization())
                        {
                            distributor.Organization = organization;
                        }
                        if (ShouldSerializeString_MDDDtrContact())
                        {
                            // The contact getter applies the same rule one level down and may
                            // return a new MDContact.
                            distributor.Contact = contactUI.Contact;
                        }
                    }
                    return distributor;
                }
                set
                {
                    // The reference is kept, so later reads of the getter write edits into this
                    // same object.
                    distributor = value;
                    // A null value stores null but leaves the text fields and the contact editor
                    // as they were.
                    if (distributor != null)
                    {
                        distributorName = distributor.Name;
                        organization = distributor.Organization;
                        // Loads the nested contact editor through its own setter, which copies the
                        // eight contact fields.
                        contactUI.Contact = distributor.Contact;
                    }
                }
            }

            #endregion

            /// <summary>
            /// 设置该对象的类型字符串
            /// </summary>
            /// <remarks>设置该对象的类型字符串</remarks>
            /// <returns></returns>
            public override string ToString()
            {
                return Resources.String_MDDDistributor;
            }

            /// <summary>
            /// 是否一个属性应该序列化的值
            /// </summary>
            /// <remarks>是否一个属性应该序列化的值</remarks>
            /// <returns></returns>
            public bool ShouldSerialize()
            {
                // Returns true as soon as one property not marked Hidden reports a value to
                // serialize. ShouldSerializeValue finds the matching private
                // ShouldSerialize<PropertyName> method by name and calls it, so renaming a
                // property or its method on its own detaches the two.
                bool bSerialize = false;
                // Also returns any public properties inherited from XObject, and those take part
                // in the scan too.
                PropertyDescriptorCollection propertys = TypeDescriptor.GetProperties(this);
                foreach (PropertyDescriptor property in propertys)
                {
                    if (property.SerializationVisibility != DesignerSerializationVisibility.Hidden)
                    {
                        if (property.ShouldSerializeValue(this))
                        {
                            bSerialize = true;
                            // Stops at the first change, so the order of the collection does not
                            // alter the result.
                            break;
                        }
                    }
                }
                return bSerialize;
            }

            #region PropertyGrid使用属性

            /// <summary>
            /// 分销者的名称
            /// </summary>
            /// <remarks>分销者的名称</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDDtrNameDes")]
            public string String_MDDDtrName
            {
                get
                {
                    return distributorName;
                }
                set
                {
                    distributorName = value;
                }
            }
            /// <summary>
            /// 分发者的组织单位
            /// </summary>
            /// <remarks>分发者的组织单位</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDDtrOrganizationDes")]
            public string String_MDDDtrOrganization
            {
                get
                {
                    return organization;
                }
                set
                {
                    organization = value;
                }
            }
            /// <summary>
            /// 分发者的联系方式
            /// </summary>
            /// <remarks>分发者的联系方式</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDDtrContactDes")]
            public DistributorContactUI String_MDDDtrContact
            {
                get
                {
                    return contactUI;
                }
                set
                {
                    contactUI = value;
                }
            }

            #endregion

            #region ShouldSerialize 是否一个属性应该序列化的值
            /// <summary>
            /// 是否 分销者的名称 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDDtrName()
            {
                // Uses plain string comparison, so null and an empty string count as different.
                // Without a wrapped distributor, any non-empty text counts as a change.
                if (distributor != null)
                {
                    return String_MDDDtrName != distributor.Name;
                }
                return !string.IsNullOrEmpty(String_MDDDtrName);
            }
            /// <summary>
            /// 是否 分发者的组织单位 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDDtrOrganization()
            {
                if (distributor != null)
                {
                    return String_MDDDtrOrganization != distributor.Organization;
                }
                return !string.IsNullOrEmpty(String_MDDDtrOrganization);
            }
            /// <summary>
            /// 是否 分发者的联系方式 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDDtrContact()
            {
                // Delegates to the contact editor, which reports a change when any of its fields
                // differs.
                return String_MDDDtrContact.ShouldSerialize();
            }

            #endregion
        }
        /// <summary>
        /// Applies the same edit-and-write-back scheme as DistributorUI to an MDContact with eight
        /// text fields.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        internal class DistributorContactUI : XObject
        {
            private MDContact contact;

            private string country;
            private string province;
            private string city;
            private string address;

            private string postalCode;
            private string phone;
            private string fax;
            private string email;

            /// <summary>
            /// DistributorContactUI - 元数据管理的分发者联系人模型类
            /// </summary>
            /// <remarks>元数据管理的分发者联系人模型类</remarks>
            public DistributorContactUI()
            {
            }
            /// <summary>
            /// DistributorContactUI - 元数据管理的分发者联系人模型类
            /// </summary>
            /// <remarks>元数据管理的分发者联系人模型类</remarks>
            /// <param name="contact"></param>
            public DistributorContactUI(MDContact contact)
            {
                // Goes through the setter so all eight fields are filled from the contact.
                this.Contact = contact;
            }

            #region Property
            /// <summary>
            /// Contact - 获取或设置正在编辑的MDContact对象
            /// </summary>
            /// <remarks>获取或设置正在编辑的MDContact对象</remarks>
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public MDContact Contact
            {
                get
                {
                    // Copies in the fields that differ before returning the contact, creating an
                    // MDContact when there is none but some field is set. For example, with no
                    // contact and only City set to X, a new MDContact is returned with just City
                    // assigned.
                    if (ShouldSerialize())
                    {
                        if (contact == null)
                        {
                            contact = new MDContact();
                        }
                        if (ShouldSerializeString_MDDDtrCountry())
                        {
                            contact.Country = country;
                        }
                        if (ShouldSerializeString_MDDDtrProvince())
                        {
                            contact.Province = province;
                        }
                        if (ShouldSerializeString_MDDDtrCity())
                        {
                            contact.City = city;
                        }
                        if (ShouldSerializeString_MDDDtrAddress())
                        {
                            contact.Address = address;
                        }
                        if (ShouldSerializeString_MDDDtrPostalCode())
                        {
                            contact.PostalCode = postalCode;
                        }
                        if (ShouldSerializeString_MDDDtrPhoneNumber())
                        {
                            contact.Phone = phone;
                        }
                        if (ShouldSerializeString_MDDDtrFax())
                        {
                            contact.Fax = fax;
                        }
                        if (ShouldSerializeString_MDDEmail())
                        {
                            contact.Email = email;
                        }
                    }
                    return contact;
                }
                set
                {
                    // Keeps the reference. A null value stores null without clearing the fields.
                    contact = value;
                    if (contact != null)
                    {
                        country = contact.Country;
                        province = contact.Province;
                        city = contact.City;
                        address = contact.Address;
                        postalCode = contact.PostalCode;
                        phone = contact.Phone;
                        fax = contact.Fax;
                        email = contact.Email;
                    }
                }
            }

            #endregion

            /// <summary>
            /// Fixed resource text shown on the collapsed contact line.
            /// </summary>
            public override string ToString()
            {
                return Resources.String_MDDDtrContact;
            }

            /// <summary>
            /// 是否一个属性应该序列化的值
            /// </summary>
            /// <remarks>是否一个属性应该序列化的值</remarks>
            /// <returns></returns>
            public bool ShouldSerialize()
            {
                // Runs the same scan as DistributorUI.ShouldSerialize; the hidden Contact property
                // is skipped.
                bool bSerialize = false;
                PropertyDescriptorCollection propertys = TypeDescriptor.GetProperties(this);
                foreach (PropertyDescriptor property in propertys)
                {
                    if (property.SerializationVisibility != DesignerSerializationVisibility.Hidden)
                    {
                        if (property.ShouldSerializeValue(this))
                        {
                            bSerialize = true;
                            break;
                        }
                    }
                }
                return bSerialize;
            }

            #region PropertyGrid使用属性

            /// <summary>
            /// 分发者的国家名称
            /// </summary>
            /// <remarks>分发者的国家名称</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDDtrCountryDes")]
            public string String_MDDDtrCountry
            {
                get
                {
                    return country;
                }
                set
                {
                    country = value;
                }
            }
            /// <summary>
            /// 分发者的省名称
            /// </summary>
            /// <remarks>分发者的省名称</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDDtrProvinceDes")]
            public string String_MDDDtrProvince
            {
                get
                {
                    return province;
                }
                set
                {
                    province = value;
                }
            }
            /// <summary>
            /// 分发者的城市名称
            /// </summary>
            /// <remarks>分发者的城市名称</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDDtrCityDes")]
            public string String_MDDDtrCity
            {
                get
                {
                    return city;
                }
                set
                {
                    city = value;
                }
            }
            /// <summary>
            /// 分发者的联系地址
            /// </summary>
            /// <remarks>分发者的联系地址</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDDtrAddressDes")]
            public string String_MDDDtrAddress
            {
                get
                {
                    return address;
                }
                set
                {
                    address = value;
                }
            }
            /// <summary>
            /// 分发者的邮政编码
            /// </summary>
            /// <remarks>分发者的邮政编码</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDDtrPostalCodeDes")]
            public string String_MDDDtrPostalCode
            {
                get
                {
                    return postalCode;
                }
                set
                {
                    postalCode = value;
                }
            }
            /// <summary>
            /// 分发者的联系电话
            /// </summary>
            /// <remarks>分发者的联系电话</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDDtrPhoneNumberDes")]
            public string String_MDDDtrPhoneNumber
            {
                get
                {
                    return phone;
                }
                set
                {
                    phone = value;
                }
            }
            /// <summary>
            /// 分发者的电子传真
            /// </summary>
            /// <remarks>分发者的电子传真</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDDtrFaxDes")]
            public string String_MDDDtrFax
            {
                get
                {
                    return fax;
                }
                set
                {
                    fax = value;
                }
            }
            /// <summary>
            /// 分发者的电子邮件
            /// </summary>
            /// <remarks>分发者的电子邮件</remarks>
            [Category("String_MDDistribute")]
            [Description("String_MDDEmailDes")]
            public string String_MDDEmail
            {
                get
                {
                    return email;
                }
                set
                {
                    email = value;
                }
            }

            #endregion

            #region ShouldSerialize 是否一个属性应该序列化的值
            /// <summary>
            /// 是否 分发者的国家名称 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDDtrCountry()
            {
                // Like the other seven contact checks, compares with the wrapped contact's value
                // when one exists, and otherwise treats any non-empty text as a change. Null
                // versus empty counts as a change.
                if (contact != null)
                {
                    return String_MDDDtrCountry != contact.Country;
                }
                return !string.IsNullOrEmpty(String_MDDDtrCountry);
            }
            /// <summary>
            /// 是否 分发者的省名称 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDDtrProvince()
            {
                if (contact != null)
                {
                    return String_MDDDtrProvince != contact.Province;
                }
                return !string.IsNullOrEmpty(String_MDDDtrProvince);
            }
            /// <summary>
            /// 是否 分发者的城市名称 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDDtrCity()
            {
                if (contact != null)
                {
                    return String_MDDDtrCity != contact.City;
                }
                return !string.IsNullOrEmpty(String_MDDDtrCity);
            }
            /// <summary>
            /// 是否 分发者的联系地址 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDDtrAddress()
            {
                if (contact != null)
                {
                    return String_MDDDtrAddress != contact.Address;
                }
                return !string.IsNullOrEmpty(String_MDDDtrAddress);
            }
            /// <summary>
            /// 是否 分发者的邮政编码 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDDtrPostalCode()
            {
                if (contact != null)
                {
                    return String_MDDDtrPostalCode != contact.PostalCode;
                }
                return !string.IsNullOrEmpty(String_MDDDtrPostalCode);
            }
            /// <summary>
            /// 是否 分发者的联系电话 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDDtrPhoneNumber()
            {
                if (contact != null)
                {
                    return String_MDDDtrPhoneNumber != contact.Phone;
                }
                return !string.IsNullOrEmpty(String_MDDDtrPhoneNumber);
            }
            /// <summary>
            /// 是否 分发者的电子传真 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDDtrFax()
            {
                if (contact != null)
                {
                    return String_MDDDtrFax != contact.Fax;
                }
                return !string.IsNullOrEmpty(String_MDDDtrFax);
            }
            /// <summary>
            /// 是否 分发者的电子邮件 方法应该被序列化
            /// </summary>
            private bool ShouldSerializeString_MDDEmail()
            {
                if (contact != null)
                {
                    return String_MDDEmail != contact.Email;
                }
                return !string.IsNullOrEmpty(String_MDDEmail);
            }
            #endregion
        }

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="metaData"></param>
		public GeoMetadataUI(GeoMetadata metaData)
		{
			// The reference is kept so that Save writes into this record and the ShouldSerialize
			// checks compare with it.
			this.metaData = metaData;
			if (metaData != null)
			{
				// Each section may be null. A missing section leaves its fields at their defaults,
				// which the checks then compare with null or empty.
				MDIdentification ident = metaData.Ident;

				if (ident != null)
				{
					title = ident.Title;
					subTitle = ident.SubTitle;
					keys = ident.Tags;
					summary = ident.Abstract;
				}

				MDProduct product = metaData.Product;
				if (product != null)
				{
					// DateTime.MinValue is read as no date, so such a date loads as null instead
					// of the year-one value.
					if (product.ProduceDate != DateTime.MinValue)
					{
						produceDate = product.ProduceDate;
					}
					if (product.ModifyDate != DateTime.MinValue)
					{
						updateDate = product.ModifyDate;
					}
					version = product.Version;
					if (product.PublishDate != DateTime.MinValue)
					{
						publishDate = product.PublishDate;
					}

					membershipCompany = product.OwnerUnit;
					produceCompany = product.ProduceUnit;
					publishCompany = product.PublishUnit;

				}
				MDDistribution mdDist = metaData.Dist;
				if (mdDist != null)
				{
					dMedium = mdDist.Medium;
					dFormat = mdDist.Format; 

					// Fills the distributor editor, including its contact.
					distributorUI.Distributor = mdDist.Distributor;
				}
				MDDocument mdDoc = metaData.Document;
				if (mdDoc != null)
				{
					useConstraint = mdDoc.UseConstraint;
				}
				// When an attachment exists, its type is loaded every time, but the image only
				// when the byte blob is non-empty.
				AddData data = metaData.GetAttachment();
				if (data != null)
				{
                    addType = data.Addtype;
                    if (data.BlobVal != null && data.BlobVal.Length>0)
                    {
                        Image i = null;
                        try
                        {
                            // The stream is not closed because Image.FromStream needs it to stay
                            // open for as long as the image is used.
                            System.IO.MemoryStream ms = new System.IO.MemoryStream(data.BlobVal);
                            i = Image.FromStream(ms);
                        }
                        catch
                        { }
                        // Bytes that fail to decode leave i null, so the annex shows no picture.
                        annex.AnnexImage = i;
                    }
				}
			}
		}

		/// <summary>
		/// 保存
		/// </summary>
		/// <remarks></remarks>
		/// <returns></returns>
        public GeoMetadata Save()
        {
            // Nothing is written unless a visible property reports a change. In that case the
            // current record is returned unchanged, which is null if none was given.
            if (ShouldSerialize())
            {
                if (metaData == null)
                {
                    // A new record is created only when there is something to write.
                    metaData = new GeoMetadata();
                }
                MDIdentification ident = metaData.Ident;
                // bNeedRelease marks a section object created here. It is cleared as soon as a
                // field is written, and a created section that stays empty is set back to null so
                // no empty section is stored. For example, with no identification and only a title
                // typed, a new MDIdentification with Title set is stored; with nothing typed, null
                // is stored.
                bool bNeedRelease = ident == null;
                if (bNeedRelease)
                {
                    ident = new MDIdentification();
                }
                // Each check compares with metaData.Ident, which still holds the stored section
                // because the assignment back happens only after all four checks.
                if (ShouldSerializeString_MDTitle())
                {
                    ident.Title = title;
                    bNeedRelease = false;
                }
                if (ShouldSerializeString_MDSubTitle())
                {
                    ident.SubTitle = subTitle;
                    bNeedRelease = false;
                }
                if (ShouldSerializeString_MDKeys())
                {
                    ident.Tags = keys;
                    bNeedRelease = false;
                }
                if (ShouldSerializeString_MDSummary())
                {
                    ident.Abstract = summary;
                    bNeedRelease = false;
                }
                if (bNeedRelease)
                {
                    ident = null;
                }
                // An empty new section is assigned as null. An existing section is assigned back
                // even when nothing in it changed.
                metaData.Ident = ident;

                MDProduct product = metaData.Product;
                bNeedRelease = product == null;
                if (bNeedRelease)
                {
                    product = new MDProduct();
                }
                // A null date passes this check when a date is stored. It marks the section as
                // used but writes nothing into it.
                if (ShouldSerializeString_MDPProduceDate())
                {
                    if (produceDate.HasValue)
                    {
                        // Convert.ToDateTime receives the boxed date, which HasValue has already
                        // confirmed is present.
                        product.ProduceDate = Convert.ToDateTime(produceDate);
                    }
                    bNeedRelease = false;
                }
                if (ShouldSerializeString_MDPUpdateDate())
                {
                    if (updateDate.HasValue)
                    {
                        product.ModifyDate = Convert.ToDateTime(updateDate);
                    }
                    bNeedRelease = false;
                }
                if (ShouldSerializeString_MDPVersion())
                {
                    product.Version = version;
                    bNeedRelease = false;
                }
                if (ShouldSerializeString_MDPPublishDate())
                {
                    if (publishDate.HasValue)
                    {
                        product.PublishDate = Convert.ToDateTime(publishDate);
                    }
                    bNeedRelease = false;
                }
                if (ShouldSerializeString_MDPMembershipCompany())
                {
                    product.OwnerUnit = membershipCompany;
                    bNeedRelease = false;
                }
                if (ShouldSerializeString_MDPProduceCompany())
                {
                    product.ProduceUnit = produceCompany;
                    bNeedRelease = false;
                }
                if (ShouldSerializeString_MDPPublishCompany())
                {
                    product.PublishUnit = publishCompany;
                    bNeedRelease = false;
                }
                if (bNeedRelease)
                {
                    product = null;
                }
                metaData.Product = product;

                MDDistribution mdDist = metaData.Dist;
                bNeedRelease = mdDist == null;
                if (bNeedRelease)
                {
                    mdDist = new MDDistribution();
                }
                if (ShouldSerializeString_MDDMedium())
                {
                    mdDist.Medium = dMedium;
                    bNeedRelease = false;
                }
                if (ShouldSerializeString_MDDFormat())
                {
                    mdDist.Format = dFormat;
                    bNeedRelease = false;
                }
                // The distributor counts as changed when its editor or its contact editor reports
                // a change.
                if (ShouldSerializeString_MDDDistributor())
                {
                    // Reading Distributor copies the edited fields into the wrapped MDDistributor,
                    // or a new one, before it is stored in the distribution section.
                    mdDist.Distributor = distributorUI.Distributor;
                    bNeedRelease = false;
                }
                if (bNeedRelease)
                {
                    mdDist = null;
                }
                metaData.Dist = mdDist;

                MDDocument mdDoc = metaData.Document;
                bNeedRelease = mdDoc == null;
                if (bNeedRelease)
                {
                    mdDoc = new MDDocument();
                }
                if (ShouldSerializeString_MDUseConstraint())
                {
                    mdDoc.UseConstraint = useConstraint;
                    bNeedRelease = false;
                }
                if (bNeedRelease)
                {
                    mdDoc = null;
                }
                metaData.Document = mdDoc;

                // The attachment goes through GetAttachment and SetAttachment rather than a
                // property, with the same create-and-release rule as the sections above.
                AddData data = metaData.GetAttachment();
                bNeedRelease = data == null;
                if (bNeedRelease)
                {
                    data = new AddData();
                }
                if (ShouldSerializeString_MDAType())
                {
                    data.Addtype = addType;
                    bNeedRelease = false;
                }
                // For example, a stored picture removed in the grid passes this check with a null
                // image, so BlobVal is set to null and the attachment is kept.
                if (ShouldSerializeString_MDAData())
                {
                    byte[] bVal = null;
                    if (annex.AnnexImage != null)
                    {
                        try
                        {
                            System.IO.MemoryStream ms = new System.IO.MemoryStream();
                            // The picture is re-encoded as JPEG whatever its original format,
                            // matching the encoding ShouldSerializeString_MDAData uses for its
                            // comparison.
                            annex.AnnexImage.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                            bVal = new byte[ms.Length];
                            // Save leaves the stream positioned at its end, so Position is reset
                            // to 0 before the bytes are read back.
                            ms.Position = 0;
                            ms.Read(bVal, 0, bVal.Length);
                            ms.Close();
                        }
                        catch
                        { }
                    }
                    // If encoding throws, the exception is swallowed and a null blob is written.
                    data.BlobVal = bVal;
                    bNeedRelease = false;
                }
                if (bNeedRelease)
                {
                    data = null;
                }
                // Passes null when no attachment existed and nothing was set, so no empty
                // attachment is stored.
                metaData.SetAttachment(data);
            }
            // Returns the record passed in, or a new one when that was null and something changed.
            return metaData;
        }

        /// <summary>
        /// 是否一个属性应该序列化的值
        /// </summary>
        /// <remarks>是否一个属性应该序列化的值</remarks>
        /// <returns></returns>
        public bool ShouldSerialize()
        {
            // Runs the same scan as in DistributorUI. The distributor entry is counted through
            // ShouldSerializeString_MDDDistributor, so a change in the nested contact also lets
            // Save run.
            bool bSerialize = false;
            PropertyDescriptorCollection propertys = TypeDescriptor.GetProperties(this);
            foreach (PropertyDescriptor property in propertys)
            {
                if (property.SerializationVisibility != DesignerSerializationVisibility.Hidden)
                {
                    if (property.ShouldSerializeValue(this))
                    {
                        bSerialize = true;
                        break;
                    }
                }
            }
            return bSerialize;
        }

		#region String_MDIdentification
        /// <summary>
        /// 图幅（图名自动）名称
        /// </summary>
        /// <remarks>图幅（图名自动）名称</remarks>
		[Category("String_MDIdentification"),Description("String_MDTitleDes")]
        public string String_MDTitle
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}
        /// <summary>
        /// 图幅（图名自动）副名称
        /// </summary>
        /// <remarks>图幅（图名自动）副名称</remarks>
        [Category("String_MDIdentification"), Description("String_MDSubTitleDes")]
        public string String_MDSubTitle
        {
            get
            {
                return subTitle;
            }
            set
            {
                subTitle = value;
            }
        }
        /// <summary>
        /// 图幅（图名自动）关键字
        /// </summary>
        /// <remarks>图幅（图名自动）关键字</remarks>
        [Category("String_MDIdentification")]
        [Editor(typeof(MetadataKeysTypeEditor), typeof(UITypeEditor))]
        [Description("String_MDKeysDes")]
        public string String_MDKeys
        {
            // Edited through MetadataKeysTypeEditor, whose dialog returns the new text that this
            // setter stores.
            get
            {
                return keys;
            }
            set
            {
                keys = value;
            }
        }
        /// <summary>
        /// 图幅（图名自动）摘要信息
        /// </summary>
        /// <remarks>图幅（图名自动）摘要信息</remarks>
        [Category("String_MDIdentification"), Description("String_MDSummaryDes")]
        public string String_MDSummary
        {
            get
            {
                return summary;
            }
            set
            {
                summary = value;
            }
        }

		/// <summary>
		/// 是否 字段title 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段title 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDTitle()
		{
			// Compares with the stored identification when there is one. Without it, or without a
			// record, any non-empty title is a change. For example, stored A with field A gives
			// false, and field B gives true.
			if (metaData != null && metaData.Ident != null)
			{
				return String_MDTitle != metaData.Ident.Title;
			}
			return !String.IsNullOrEmpty(String_MDTitle);
		}

		/// <summary>
		/// 是否 字段subTitle 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段subTitle 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDSubTitle()
		{
			if (metaData != null && metaData.Ident != null)
			{
				return String_MDSubTitle != metaData.Ident.SubTitle;
			}
			return !String.IsNullOrEmpty(String_MDSubTitle);
		}
		/// <summary>
		/// 是否 字段keys 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段keys 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDKeys()
		{
			if (metaData != null && metaData.Ident != null)
			{
				return String_MDKeys != metaData.Ident.Tags;
			}
			return !String.IsNullOrEmpty(String_MDKeys);
		}
		/// <summary>
		/// 是否 字段summary 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段summary 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDSummary()
		{
			if (metaData != null && metaData.Ident != null)
			{
				return String_MDSummary != metaData.Ident.Abstract;
			}
			return !String.IsNullOrEmpty(String_MDSummary);
		}
		#endregion

		#region String_MDProduct
        /// <summary>
        /// 产生日期
        /// </summary>
        /// <remarks>产生日期</remarks>
		[Category("String_MDProduct"),Description("String_MDPProduceDateDes")]
        public DateTime? String_MDPProduceDate
		{
			// The nullable type lets the property hold no date, which Save and the date checks
			// treat as unset.
			get
			{
				return produceDate;
			}
			set
			{
				produceDate = value;
			}
		}
        /// <summary>
        /// 更新日期
        /// </summary>
        /// <remarks>更新日期</remarks>
        [Category("String_MDProduct"), Description("String_MDPUpdateDateDes")]
        public DateTime? String_MDPUpdateDate
        {
            get
            {
                return updateDate;
            }
            set
            {
                updateDate = value;
            }
        }
        /// <summary>
        /// 版本
        /// </summary>
        /// <remarks>版本</remarks>
        [Category("String_MDProduct"), Description("String_MDPVersionDes")]
        public string String_MDPVersion
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }
        /// <summary>
        /// 出版日期
        /// </summary>
        /// <remarks>出版日期</remarks>
        [Category("String_MDProduct"), Description("String_MDPPublishDateDes")]
        public DateTime? String_MDPPublishDate
        {
            get
            {
                return publishDate;
            }
            set
            {
                publishDate = value;
            }
        }
        /// <summary>
        /// 所属单位
        /// </summary>
        /// <remarks>所属单位</remarks>
        [Category("String_MDProduct"), Description("String_MDPMembershipCompanyDes")]
        public string String_MDPMembershipCompany
        {
            get
            {
                return membershipCompany;
            }
            set
            {
                membershipCompany = value;
            }
        }
        /// <summary>
        /// 作者单位
        /// </summary>
        /// <remarks>作者单位</remarks>
        [Category("String_MDProduct"), Description("String_MDPProduceCompanyDes")]
        public string String_MDPProduceCompany
        {
            get
            {
                return produceCompany;
            }
            set
            {
                produceCompany = value;
            }
        }
        /// <summary>
        /// 出版社
        /// </summary>
        /// <remarks>出版社</remarks>
        [Category("String_MDProduct"), Description("String_MDPPublishCompanyDes")]
        public string String_MDPPublishCompany
        {
            get
            {
                return publishCompany;
            }
            set
            {
                publishCompany = value;
            }
        }

		/// <summary>
		/// 是否 字段produceDate 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段produceDate 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDPProduceDate()
		{
			// A stored MinValue counts as no date, so the check falls through to HasValue.
			// Otherwise, a cleared field or a different date is a change. For example, stored D
			// with field D gives false and field null gives true; stored MinValue with field null
			// gives false.
			if (metaData != null && metaData.Product != null)
			{
				DateTime dt = metaData.Product.ProduceDate;
				if (dt != DateTime.MinValue)
				{
					DateTime? dateTime = String_MDPProduceDate;
					// GetValueOrDefault is only reached when HasValue is true, so the comparison
					// uses the real value.
					return !dateTime.HasValue || (dateTime.GetValueOrDefault() != dt);
				}
			}
			return String_MDPProduceDate.HasValue;
		}

		/// <summary>
		/// 是否 字段updateDate 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段updateDate 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDPUpdateDate()
		{
			// Applies the same rule as the produce date, against ModifyDate.
			if (metaData != null && metaData.Product != null)
			{
				DateTime dt = metaData.Product.ModifyDate;
				if (dt != DateTime.MinValue)
				{
					DateTime? dateTime = String_MDPUpdateDate;
					return !dateTime.HasValue || (dateTime.GetValueOrDefault() != dt);
				}
			}
			return String_MDPUpdateDate.HasValue;
		}
		/// <summary>
		/// 是否 字段version 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段version 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDPVersion()
		{
			// Uses the same string comparison as the identification checks, against the stored
			// version.
			if (metaData != null && metaData.Product != null)
			{
				return String_MDPVersion != metaData.Product.Version;
			}
			return !String.IsNullOrEmpty(String_MDPVersion);
		}
		/// <summary>
		/// 是否 字段publishDate 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段publishDate 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDPPublishDate()
		{
			// Applies the same rule as the produce date, against PublishDate.
			if (metaData != null && metaData.Product != null)
			{
				DateTime dt = metaData.Product.PublishDate;
				if (dt != DateTime.MinValue)
				{
					DateTime? dateTime = String_MDPPublishDate;
					return !dateTime.HasValue || (dateTime.GetValueOrDefault() != dt);
				}
			}
			return String_MDPPublishDate.HasValue;
		}
		/// <summary>
		/// 是否 字段membershipCompany 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段membershipCompany 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDPMembershipCompany()
		{
			// Each of the three company checks compares with its stored product field, or treats
			// non-empty text as a change when there is no product section.
			if (metaData != null && metaData.Product != null)
			{
				return String_MDPMembershipCompany != metaData.Product.OwnerUnit;
			}
			return !String.IsNullOrEmpty(String_MDPMembershipCompany);
		}
		/// <summary>
		/// 是否 字段produceCompany 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段produceCompany 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDPProduceCompany()
		{
			if (metaData != null && metaData.Product != null)
			{
				return String_MDPProduceCompany != metaData.Product.ProduceUnit;
			}
			return !String.IsNullOrEmpty(String_MDPProduceCompany);
		}
		/// <summary>
		/// 是否 字段publishCompany 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段publishCompany 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDPPublishCompany()
		{
			if (metaData != null && metaData.Product != null)
			{
				return String_MDPPublishCompany != metaData.Product.PublishUnit;
			}
			return !String.IsNullOrEmpty(String_MDPPublishCompany);
		}
		#endregion

		#region String_MDDistribute
        /// <summary>
        /// 资料发行的媒体
        /// </summary>
        /// <remarks>资料发行的媒体</remarks>
		[Category("String_MDDistribute"),Description("String_MDDMediumDes")]
        public string String_MDDMedium
		{
			get
			{
				return dMedium;
			}
			set
			{
				dMedium = value;
			}
		}
        /// <summary>
        /// 资料文件格式
        /// </summary>
        /// <remarks>资料文件格式</remarks>
        [Category("String_MDDistribute"), Description("String_MDDFormatDes")]
        public string String_MDDFormat
        {
            get
            {
                return dFormat;
            }
            set
            {
                dFormat = value;
            }
        }
        /// <summary>
        /// 资料的分发者
        /// </summary>
        /// <remarks>资料的分发者</remarks>
        [Category("String_MDDistribute")]
        [Description("String_MDDDistributorDes")]
        public DistributorUI String_MDDDistributor
        {
            // Returns the distributor editor; Save reads its Distributor property to write changes
            // back.
            get
            {
                return distributorUI;
            }
            set
            {
                // A replacement editor no longer carries the distributor loaded by the
                // constructor, so its checks compare against whatever it wraps.
                distributorUI = value;
            }
        }

		/// <summary>
		/// 是否 字段dMedium 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段dMedium 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDDMedium()
		{
			// Compares with the stored distribution section when there is one, otherwise treats
			// any non-empty text as a change.
			if (metaData != null && metaData.Dist != null)
			{
				return String_MDDMedium != metaData.Dist.Medium;
			}
			return !String.IsNullOrEmpty(String_MDDMedium);
		}
		/// <summary>
		/// 是否 字段dFormat 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段dFormat 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDDFormat()
		{
			if (metaData != null && metaData.Dist != null)
			{
				return String_MDDFormat != metaData.Dist.Format;
			}
			return !String.IsNullOrEmpty(String_MDDFormat);
		}
		/// <summary>
		/// 是否 字段distributorUI 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段distributorUI 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDDDistributor()
		{
			// Has no stored-value comparison of its own; the distributor editor compares with the
			// MDDistributor it wraps.
			return String_MDDDistributor.ShouldSerialize();
		}
		#endregion

		#region String_MDDocument
        /// <summary>
        /// 资料使用上的限制
        /// </summary>
        /// <remarks>资料使用上的限制</remarks>
		[Category("String_MDDocument"),Description("String_MDUseConstraintDes")]
        public string String_MDUseConstraint
		{
			get
			{
				return useConstraint;
			}
			set
			{
				useConstraint = value;
			}
		}

		/// <summary>
		/// 是否 字段useConstraint 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段useConstraint 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDUseConstraint()
		{
			// Compares with the stored document section when there is one, otherwise treats any
			// non-empty text as a change.
			if (metaData != null && metaData.Document != null)
			{
				return String_MDUseConstraint != metaData.Document.UseConstraint;
			}
			return !String.IsNullOrEmpty(String_MDUseConstraint);
		}

		#endregion

		#region String_MDAnnex
        /// <summary>
        /// 标示附件类型
        /// </summary>
        /// <remarks>标示附件类型</remarks>
		[Category("String_MDAnnex"),Description("String_MDATypeDes")]
        public AddType String_MDAType
		{
			get
			{
				return addType;
			}
			set
			{
				addType = value;
			}
		}
        /// <summary>
        /// 附件
        /// </summary>
        /// <remarks>附件</remarks>
        [RefreshProperties(RefreshProperties.All)]
        [Category("String_MDAnnex")]
        [Description("String_MDADataDes")]
        public MetadataAnnex String_MDAData
        {
            // The grid replaces this object through the setter when AnnexImage changes, using the
            // object MetadataAnnexConverter builds.
            get
            {
                return annex;
            }
            set
            {
                annex = value;
            }
        }


		/// <summary>
		/// 是否 字段addType 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段addType 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDAType()
		{
			// Without a record or a stored attachment, the type counts as changed when it differs
			// from default(AddType). Otherwise it is compared with the stored type.
			bool bSerialize = false;
			if (metaData == null)
			{
				bSerialize = addType != default(AddType);
			}
			else
			{
				AddData data = metaData.GetAttachment();
				if(data == null)
				{
					bSerialize = addType != default(AddType);
				}
				else
				{
					bSerialize = data.Addtype != addType;
				}
			}
			return bSerialize;
		}
		/// <summary>
		/// 是否 字段annex 应该序列化的值
		/// </summary>
        /// <remarks>是否 字段annex 应该序列化的值</remarks>
        /// <returns></returns>
        private bool ShouldSerializeString_MDAData()
		{
			// Without a record, any image is a change. A stored non-empty blob with no current
			// image means the picture was removed. With no stored blob, any image is new.
			bool bSerialize = false;
			if (metaData == null)
			{
				bSerialize = annex.AnnexImage != null;
			}
			else
			{
				AddData data = metaData.GetAttachment();
				if (data != null && data.BlobVal != null && data.BlobVal.Length>0)
				{
					try
					{
						if (annex.AnnexImage == null)
						{
							// The stored picture was removed in the grid, so the blob must be
							// cleared.
							bSerialize = true;
						}
						else
						{
							//图片对比可对比编
							System.IO.MemoryStream ms = new System.IO.MemoryStream();
							// Re-encoded as JPEG exactly as Save does, so the comparison uses the
							// same bytes Save would write.
							annex.AnnexImage.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
							byte[] bVal = new byte[ms.Length];
							ms.Position = 0;
							ms.Read(bVal, 0, bVal.Length);
							ms.Close();
							// The stored blob and a fresh JPEG re-encode of the current image are
							// compared byte for byte through their Base64 text, so a changed image
							// marks the field dirty. A re-encode of an unchanged image can differ
							// from the stored bytes and also mark it dirty.
							bSerialize = Convert.ToBase64String(data.BlobVal) != Convert.ToBase64String(bVal);
						}
					}
					catch
					{
					}
				}
				else
				{
					// No stored blob, so any current image is new content to store.
					bSerialize = annex.AnnexImage != null;
				}
			}
			// An exception during the re-encode leaves the result false, so the picture is then
			// not reported as changed.
			return bSerialize;
		}
		#endregion
	}
}
