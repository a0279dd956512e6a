/*
 * Carries the settings for inserting a block or file into a Rhino document. It holds what to
 * insert (block name, id, source archive), how to link it (insert mode, update type, layer style)
 * and how to place it (insertion point, scale, rotation, and whether to prompt for each). The
 * document is kept only as an integer id and is resolved to a live RhinoDoc on each read. The
 * constructor sets placement defaults. CopyFrom duplicates another instance's settings, or clears
 * only the block source fields when it is given null.
 */
using System;
using System.ComponentModel;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace MIROZO.UI.InsertCommand
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class MRuiInsertCommandArgs
	{
		/// <summary>
		/// This is the runtime document id, 0 until it is assigned. Document and DocumentPath look
		/// it up again on every read. An id with no matching document therefore yields null or an
		/// empty path rather than a stale object.
		/// </summary>
		private int m_DocumentId;

		private string m_BlockName;

		private string m_BlockDescription;

		private string m_Url;

		private string m_UrlDescription;

		private Guid m_BlockId;

		private string m_SourceArchive;

		private bool m_InsertSourceArchive;

		private bool m_DroppingFileOnRhino;

		private bool m_SkipNestedLinkedDefinitions;

		private InsertAs m_InsertAs;

		private InstanceDefinitionUpdateType m_UpdateType;

		private InstanceDefinitionLayerStyle m_LayerStyle;

		private bool m_PromptInsertionPoint;

		private Point3d m_InsertionPoint;

		private bool m_PromptScale;

		private bool m_UniformlyScale;

		/// <summary>
		/// Per-axis scale factors are stored as a point and default to (1,1,1), so an insert with
		/// default settings is unscaled.
		/// </summary>
		private Point3d m_Scale;

		private bool m_PromptRotation;

		private double m_Rotation;

		internal MRuiInsertCommandArgs m_Defaults;

		public RhinoDoc Document
		{
			get
			{
				return RhinoDoc.FromId(m_DocumentId);
			}
		}

		public string DocumentPath
		{
			get
			{
				int documentId = m_DocumentId;
				// An id with no document returns an empty string here rather than null.
				// RhinoDoc.FromId is then called a second time below instead of reusing this
				// lookup.
				if (null == RhinoDoc.FromId(documentId))
					return string.Empty;
				return RhinoDoc.FromId(m_DocumentId).Path;
			}
		}

		public int DocumentId
		{
			get
			{
				return m_DocumentId;
			}
			set
			{
				m_DocumentId = value;
			}
		}

		public string BlockName
		{
			get
			{
				return m_BlockName;
			}
			set
			{
				m_BlockName = value;
			}
		}

		public string BlockDescription
		{
			get
			{
				return m_BlockDescription;
			}
			set
			{
				m_BlockDescription = value;
			}
		}

		public string Url
		{
			get
			{
				return m_Url;
			}
			set
			{
				m_Url = value;
			}
		}

		public string UrlDescription
		{
			get
			{
				return m_UrlDescription;
			}
			set
			{
				m_UrlDescription = value;
			}
		}

		public Guid BlockId
		{
			get
			{
				return m_BlockId;
			}
			set
			{
				m_BlockId = value;
			}
		}

		public string SourceArchive
		{
			get
			{
				return m_SourceArchive;
			}
			set
			{
				m_SourceArchive = value;
			}
		}

		public bool InsertSourceArchive
		{
			get
			{
				return m_InsertSourceArchive;
			}
			set
			{
				m_InsertSourceArchive = value;
			}
		}

		public bool DroppingFileOnRhino
		{
			get
			{
				return m_DroppingFileOnRhino;
			}
			set
			{
				m_DroppingFileOnRhino = value;
			}
		}

		public bool SkipNestedLinkedDefinitions
		{
			get
			{
				return m_SkipNestedLinkedDefinitions;
			}
			set
			{
				m_SkipNestedLinkedDefinitions = value;
			}
		}

		public InsertAs InsertAs
		{
			get
			{
				return m_InsertAs;
			}
			set
			{
				m_InsertAs = value;
			}
		}

		public InstanceDefinitionUpdateType UpdateType
		{
			get
			{
				return m_UpdateType;
			}
			set
			{
				m_UpdateType = value;
			}
		}

		public InstanceDefinitionLayerStyle LayerStyle
		{
			get
			{
				return m_LayerStyle;
			}
			set
			{
				m_LayerStyle = value;
			}
		}

		public bool PromptInsertionPoint
		{
			get
			{
				return m_PromptInsertionPoint;
			}
			set
			{
				m_PromptInsertionPoint = value;
			}
		}

		public Point3d InsertionPoint
		{
			get
			{
				return m_InsertionPoint;
			}
			set
			{
				m_InsertionPoint = value;
			}
		}

		public bool PromptScale
		{
			get
			{
				return m_PromptScale;
			}
			set
			{
				m_PromptScale = value;
			}
		}

		public bool UniformlyScale
		{
			get
			{
				return m_UniformlyScale;
			}
			set
			{
				m_UniformlyScale = value;
			}
		}

		public Point3d Scale
		{
			get
			{
				return m_Scale;
			}
			set
			{
				m_Scale = value;
			}
		}

		public bool PromptRotation
		{
			get
			{
				return m_PromptRotation;
			}
			set
			{
				m_PromptRotation = value;
			}
		}

		public double Rotation
		{
			get
			{
				return m_Rotation;
			}
			set
			{
				m_Rotation = value;
			}
		}

		public MRuiInsertCommandArgs()
		{
			m_DocumentId = 0;
			m_InsertSourceArchive = false;
			m_DroppingFileOnRhino = false;
			// The defaults insert as a static block with no layer style. Only the insertion point
			// is prompted for, and the block is placed at the origin with unit scale and zero
			// rotation.
			m_InsertAs = InsertAs.InsertAsBlock;
			m_UpdateType = InstanceDefinitionUpdateType.Static;
			m_SkipNestedLinkedDefinitions = false;
			m_LayerStyle = InstanceDefinitionLayerStyle.None;
			m_PromptInsertionPoint = true;
			Point3d point3d = new Point3d(0.0, 0.0, 0.0);
			Point3d point3d2 = point3d;
			m_InsertionPoint = point3d2;
			m_PromptScale = false;
			m_UniformlyScale = true;
			point3d = new Point3d(1.0, 1.0, 1.0);
			Point3d point3d3 = point3d;
			m_Scale = point3d3;
			m_PromptRotation = false;
			m_Rotation = 0.0;
		}

		public void CopyFrom(MRuiInsertCommandArgs other)
		{
			Point3d point3d;
			Guid guid;
			// With no source to copy, only the block name, block id, source archive and its insert
			// flag are reset. The document id, descriptions, link settings and placement all keep
			// their current values.
			if (null == other)
			{
				string empty = string.Empty;
				m_BlockName = empty;
				Guid emptyId = Guid.Empty;
				m_BlockId = emptyId;
				empty = string.Empty;
				m_SourceArchive = empty;
				m_InsertSourceArchive = false;
			}
			else
			{
				// Every setting field is copied one by one, but m_Defaults is not, so the target
				// keeps its own defaults reference. Point3d and Guid are structs, so they are
				// copied by value, and later edits to other do not reach this instance.
				m_DocumentId = other.m_DocumentId;
				m_BlockName = other.m_BlockName;
				m_BlockDescription = other.m_BlockDescription;
				m_UrlDescription = other.m_UrlDescription;
				m_Url = other.m_Url;
				guid = other.m_BlockId;
				m_BlockId = guid;
				m_SourceArchive = other.m_SourceArchive;
				m_InsertSourceArchive = other.m_InsertSourceArchive;
				m_DroppingFileOnRhino = other.m_DroppingFileOnRhino;
				m_SkipNestedLinkedDefinitions = other.m_SkipNestedLinkedDefinitions;
				m_InsertAs = other.m_InsertAs;
				m_UpdateType = other.m_UpdateType;
				m_LayerStyle = other.m_LayerStyle;
				// The placement values go through the public properties. Their setters only store
				// the value, so the effect is the same as assigning the fields directly.
				PromptInsertionPoint = other.m_PromptInsertionPoint;
				point3d = other.InsertionPoint;
				InsertionPoint = point3d;
				PromptScale = other.PromptScale;
				UniformlyScale = other.UniformlyScale;
				Point3d point3d2 = other.Scale;
				Scale = point3d2;
				PromptRotation = other.PromptRotation;
				Rotation = other.Rotation;
			}
		}
	}
}
