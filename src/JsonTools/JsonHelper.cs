/*
 * Converts objects to and from trees of Hashtables and ArrayLists by reflecting over fields.
 * ToHashtable and ToArrayList recurse into each other on the way out, and the Deserialize
 * overloads come back through CreateObject, SetField and ToList, which call one another for nested
 * lists and arrays. Outgoing keys are field names, while incoming keys may come from a
 * JsonAttribute.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace Syranex.Core.JsonTools
{
	public class JsonHelper
	{
		/// <summary>
		/// Only public instance fields are read; null fields are left out, and keys are field names
		/// regardless of any JsonAttribute.
		/// </summary>
		public Hashtable ToHashtable<T>(T item)
		{
			Hashtable hashtable = new Hashtable();
			FieldInfo[] fields = item.GetType().GetFields(BindingFlags.Public | 
					BindingFlags.IgnoreCase | BindingFlags.Instance);

			Array.ForEach(fields, field =>
			{
				if (field.GetValue(item) != null)
				{
					// Any generic field type, not just lists, goes through ToArrayList, so each
					// object element becomes a nested Hashtable; strings, numbers and enums stay values.
					if (field.FieldType.IsArray || 
							field.FieldType == typeof(IList) ||
							field.FieldType.IsGenericType)
					{
						hashtable.Add(field.Name, ToArrayList((IEnumerable)field.GetValue(item)));
					}
					else
					{
						hashtable.Add(field.Name, field.GetValue(item));
					}
				}
			});

			
			return hashtable;
		}

		/// <summary>
		/// Null yields an empty list; elements must be non-null, since ToHashtable calls GetType on
		/// them.
		/// </summary>
		public ArrayList ToArrayList(IEnumerable list)
		{
			ArrayList arrayList = new ArrayList();
			if (list == null) return arrayList;

			foreach (object item in list)
			{
				arrayList.Add(item is IConvertible ? item : ToHashtable(item));
			}
			
			return arrayList;
		}

		/// <summary>
		/// T is the target type itself; collections other than Hashtable or ArrayList give
		/// default(T).
		/// </summary>
		public T Deserialize<T>(ICollection collection) where T : new()
		{
			if (collection is Hashtable)
			{
				return CreateObject<T>(collection as Hashtable);
			}
			else if (collection is ArrayList)
			{
				Type type = typeof(T).GetGenericArguments()[0];
				// T must be generic with a constructor taking an array of its first type argument,
				// so T = List<int> with {1L, 2L} becomes new List<int>(int[] {1, 2}).
				return (T)Activator.CreateInstance(typeof(T), ToList(collection as ArrayList, type));
			}
			else
			{
				return default(T);
			}
		}

		/// <summary>
		/// Here type is the element type for an ArrayList, so the result is a bare array rather
		/// than a list.
		/// </summary>
		public object Deserialize(ICollection collection, Type type)
		{
			if (collection is Hashtable)
			{
				object item = Activator.CreateInstance(type);
				CreateObject(ref item, type, collection as Hashtable);

				return item;
			}
			else if (collection is ArrayList)
			{
				return ToList(collection as ArrayList, type);
			}

			return null;
		}

		private T CreateObject<T>(Hashtable table) where T : new()
		{
			// Boxing into object lets FieldInfo.SetValue change the box, so struct types keep
			// their filled fields after the cast.
			object item = new T();
			CreateObject(ref item, typeof(T), table);
			return (T)item;
		}

		/// <summary>
		/// Reads private fields too, but SetField only writes public ones, so non-public fields
		/// are skipped in the end.
		/// </summary>
		private void CreateObject(ref object item, Type basetype, Hashtable table)
		{
			
			FieldInfo[] fields = basetype.GetFields(BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

			foreach (FieldInfo field in fields)
			{
				// If the Field is a Dictionary of Strings, just pull out the keys and values into a normal Dictionary of string,string
				if (field.FieldType == typeof(Dictionary<string, string>))
				{
					// A missing entry still assigns an empty dictionary; values are stored as
					// their ToString text.
					var dict = new Dictionary<string, string>();
					var hashBase = table[field.Name] as Hashtable;
					if (hashBase != null)
					{
						dict = hashBase.Cast<DictionaryEntry>().ToDictionary(kvp => (string)kvp.Key, kvp => kvp.Value.ToString());
					}

					var publicField = item.GetType().GetField(field.Name);
					if (publicField != null)
					{
						publicField.SetValue(item, dict);
					}
				}
				else if (field.FieldType.IsArray)
				{
					Type arrayType = field.FieldType.GetElementType(); 
					// A missing entry makes ToList return null, which SetField skips.
					IList value = ToList(table[field.Name] as ArrayList, arrayType);
					SetField(ref item, field.Name, value);
				}
				else
				{
					var attributes = field.GetCustomAttributes(typeof(JsonAttribute), false);
					var attributesArray = attributes.Cast<JsonAttribute>().ToArray();

					if (attributesArray.Any())
					{
						// Only the first JsonAttribute counts; the field name is the fallback when
						// its key is absent or null.
						var jsonValue = table[attributesArray[0].name];
						if (jsonValue != null)
							SetField(ref item, field.Name, jsonValue);
						else
							SetField(ref item, field.Name, table[field.Name]);
					}
					else
					{
						SetField(ref item, field.Name, table[field.Name]);
					}

				}
			}
		}

		private void SetField<T>(ref T item, string fieldName, object value)
		{

			// Nested Hashtables are never assigned; object-typed fields other than arrays and lists
			// stay at their defaults.
			if (value is Hashtable)
			{

				var field = item.GetType().GetField(fieldName);
				if (field == null || value == null) return;
			}
			else
			{
				var field = item.GetType().GetField(fieldName);
				if (field == null || value == null) return;

				Type type = field.FieldType; 
				// The ArrayList becomes a typed array through ToList, which the list type's
				// constructor then copies.
				if (value is ArrayList && type.IsGenericType)
					value = Activator.CreateInstance(type, ToList((ArrayList)value, type.GetGenericArguments()[0]));

				// Enums parse from text, names or numbers alike; others go through
				// Convert.ChangeType, e.g. long 5 to int 5, and a value already of the field's
				// type passes unchanged.
				field.SetValue(item, type.IsEnum ? Enum.Parse(type, value.ToString()) : Convert.ChangeType(value, type));
			}
		}

		private IList ToList(IList items, Type type)
		{
			if (items == null) return null;

			IList list = null;

			if (!type.IsArray)
			{

				list = Array.CreateInstance(type, items.Count);
			}
			else
			{
				Type itemType = type.GetElementType(); 
				list = Array.CreateInstance(itemType, items.Count);
			}

			// The loop body always returns on its first pass; an empty list skips it and keeps the
			// empty array.
			foreach (object item in items)
			{


				// Example: type int with items {1L, 2L} fills int[] {1, 2}.
				if (type.IsPrimitive || type.IsEnum)
				{
					for (int i = 0; i < items.Count; i++)
					{
						list[i] = type.IsEnum ? Enum.Parse(type, items[i].ToString()) : Convert.ChangeType(items[i], type);
					}

					return list;

				}

				if (type == typeof(string))
				{
					for (int i = 0; i < items.Count; i++)
					{
						list[i] = items[i].ToString();
					}

					return list;
				}

				Type basetype = type.GetElementType();

				if (basetype == null) basetype = type;


				for (int i = 0; i < items.Count; i++)
				{
					// Each element must be a Hashtable and the type needs a public parameterless
					// constructor, or this loop throws.
					var element = basetype.GetConstructor(Type.EmptyTypes).Invoke(null);
					CreateObject(ref element, basetype, items[i] as Hashtable);
					list[i] = element;
				}

				return list;
			}

			return list;
		}
	}
}
