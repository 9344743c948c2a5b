# -*- coding: utf-8 -*-
"""Flow arrows of a FloodArea result as a point shapefile (run by the flow-direction dialog).

Usage: gdal_flowdir.py <direction grid> <velocity grid> <name> <folder>

Writes <folder>/<name>.shp in the grids' projection: one point at the centre of each cell with
water, that is each cell whose velocity is above 0 and not NoData (and whose direction is not
NoData), with the fields vel (the velocity) and dir (the direction in degrees clockwise from
north, as in the direction grid, for a geographic symbol rotation).
Exit code 0 on success, otherwise 1 with a message on stderr.
"""
import os
import sys

import numpy
from osgeo import gdal, ogr, osr


def fail(msg):
    sys.stderr.write("gdal_flowdir.py: %s\n" % msg)
    sys.exit(1)


def main(argv):
    if len(argv) != 5:
        fail("usage: gdal_flowdir.py <direction grid> <velocity grid> <name> <folder>")
    dir_ds, vel_ds = gdal.Open(argv[1]), gdal.Open(argv[2])
    cols, rows = vel_ds.RasterXSize, vel_ds.RasterYSize
    if (dir_ds.RasterXSize, dir_ds.RasterYSize) != (cols, rows):
        fail("the direction and velocity grids differ in size")
    if not os.path.isdir(argv[4]):
        fail("output folder not found: " + argv[4])

    path = os.path.join(argv[4], argv[3] + ".shp")
    driver = ogr.GetDriverByName("ESRI Shapefile")
    if os.path.exists(path):
        driver.DeleteDataSource(path)
    out = driver.CreateDataSource(path)
    wkt = vel_ds.GetProjection()
    layer = out.CreateLayer(argv[3], osr.SpatialReference(wkt) if wkt else None, ogr.wkbPoint)
    for field in ("vel", "dir"):
        layer.CreateField(ogr.FieldDefn(field, ogr.OFTReal))

    gt = vel_ds.GetGeoTransform()
    vel_band, dir_band = vel_ds.GetRasterBand(1), dir_ds.GetRasterBand(1)
    vel_nodata, dir_nodata = vel_band.GetNoDataValue(), dir_band.GetNoDataValue()
    for r in range(rows):
        vel = vel_band.ReadAsArray(0, r, cols, 1)[0].astype(float)
        direction = dir_band.ReadAsArray(0, r, cols, 1)[0].astype(float)
        # NaN is never above 0, so NaN velocities drop out here too.
        wet = (vel > 0) & numpy.isfinite(direction)
        if vel_nodata is not None:
            wet &= vel != vel_nodata
        if dir_nodata is not None:
            wet &= direction != dir_nodata
        for c in numpy.flatnonzero(wet):
            point = ogr.Geometry(ogr.wkbPoint)
            point.AddPoint_2D(gt[0] + (c + 0.5) * gt[1] + (r + 0.5) * gt[2],
                              gt[3] + (c + 0.5) * gt[4] + (r + 0.5) * gt[5])
            feature = ogr.Feature(layer.GetLayerDefn())
            feature.SetGeometry(point)
            feature.SetField("vel", float(vel[c]))
            feature.SetField("dir", float(direction[c]))
            layer.CreateFeature(feature)
    out = None


if __name__ == "__main__":
    gdal.UseExceptions()
    ogr.UseExceptions()
    try:
        main(sys.argv)
    except RuntimeError as e:
        fail(str(e))
