/*
 * Wraps a Task so a PropertyGrid can show the results as a tree. Each node is both a property
 * descriptor, meaning one grid row, and a custom type descriptor whose properties are its child
 * nodes, so expanding a row asks the node for GetProperties. Task.ConvertToTree fills Nodes. The
 * row text comes from ToString, which returns the task's Result, and GetEditor supplies a
 * FileEditor that paints the status icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GAMDiskVerifier
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PropertyNode : PropertyDescriptor, ICustomTypeDescriptor
	{
		/// <summary>
		/// The task whose Name, Desc and Result this row shows.
		/// </summary>
		public Task MyTask;

		public List<PropertyNode> Nodes;

		private Type NodeObjectType;

		private string NodeDesc;

		private string NodeCategory;

		private string NodeName;

		private string NodeTypename;

		public override string Category
		{
			get
			{
				return this.NodeCategory;
			}
		}

		public override TypeConverter Converter
		{
			get
			{
				// Leaf rows get a plain string converter; rows with children get the expandable
				// SetConverter so the grid lets them open.
				if (this.Nodes.Count == 0)
				{
					return new StringConverter();
				}
				return new SetConverter();
			}
		}

		public override AttributeCollection Attributes
		{
			get
			{
				return new AttributeCollection(null);
			}
		}

		public override Type ComponentType
		{
			get
			{
				return this.NodeObjectType;
			}
		}

		public override string Description
		{
			get
			{
				return this.NodeDesc;
			}
		}

		public override string DisplayName
		{
			get
			{
				// Falls back to "TypeName" when the task has no Name, as for a root built from a
				// bare Task.
				if (this.NodeName == null)
				{
					return this.NodeTypename;
				}
				return this.NodeName;
			}
		}

		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public override string Name
		{
			get
			{
				return this.NodeName;
			}
		}

		public override Type PropertyType
		{
			get
			{
				return this.NodeObjectType;
			}
		}

		/// <summary>
		/// Name and Desc are copied now, so later changes to the task's Name or Desc don't reach
		/// the row, while ToString reads Result live.
		/// </summary>
		public PropertyNode(Task n) : base("Default", null)
		{
			this.NodeObjectType = typeof(PropertyNode);
			this.NodeDesc = n.Desc;
			this.NodeName = n.Name;
			this.NodeTypename = "TypeName";
			this.NodeCategory = "Category";
			this.MyTask = n;
			this.Nodes = new List<PropertyNode>();
		}

		public override bool CanResetValue(object component)
		{
			return true;
		}

		public override object GetEditor(Type editorBaseType)
		{
			return new FileEditor(this);
		}

		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		/// <summary>
		/// Each child node becomes one property of this node; the overload below ignores attribute
		/// filters.
		/// </summary>
		public PropertyDescriptorCollection GetProperties()
		{
			PropertyDescriptorCollection propertyDescriptorCollection = new PropertyDescriptorCollection(null);
			foreach (PropertyNode node in this.Nodes)
			{
				propertyDescriptorCollection.Add(node);
			}
			return propertyDescriptorCollection;
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return this.GetProperties();
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		/// <summary>
		/// Returning the node itself makes it the row's value, whose ToString and type descriptor
		/// supply the row text and the children.
		/// </summary>
		public override object GetValue(object component)
		{
			return this;
		}

		public override void ResetValue(object component)
		{
		}

		public override void SetValue(object component, object value)
		{
		}

		public override bool ShouldSerializeValue(object component)
		{
			return true;
		}

		public override string ToString()
		{
			return this.MyTask.Result;
		}
	}
}
