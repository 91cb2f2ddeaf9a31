// Opaque stand-ins for GDAL's C++ classes that Module.cs only points to.
internal struct GDALMajorObject {}
internal struct GDALDataset {}
internal struct GDALRasterBlock {}
internal struct GDALColorTable {}
internal struct GDALRasterBand {}
internal struct GDALDriver {}
internal struct GDALDriverManager {}
internal struct GDALDefaultOverviews {}

namespace std
{
	internal struct allocator {}
}
