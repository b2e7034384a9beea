/*
 * Internal markers for JSON context: array, object, property name or value position.
 */
namespace LitJson {
	internal enum Condition {
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}
}
