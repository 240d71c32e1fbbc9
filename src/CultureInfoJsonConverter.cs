using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Writes a culture to JSON by its name, such as "de-DE", and reads it back.
/// </summary>
internal sealed class CultureInfoJsonConverter : JsonConverter<CultureInfo>
{
    public override CultureInfo Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        CultureInfo.GetCultureInfo(reader.GetString()!);

    public override void Write(Utf8JsonWriter writer, CultureInfo value, JsonSerializerOptions options) =>
        writer.WriteStringValue(value.Name);
}
