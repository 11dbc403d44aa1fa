/*
 * Stand-in for the native AreaCheck.dll of Dorlevel.AreaCheckLib (a CGAL wrapper on Windows): the area of the
 * entered polygons inside a clipping rectangle. Built by gcc into libAreaCheck.so, which Mono loads for
 * DllImport("AreaCheck.dll").
 */
#include <math.h>
#include <stdlib.h>

typedef struct { double x, y; } Vertex;
typedef struct { Vertex *v; int n, cap; } Ring;

static Ring *polygons;      /* the entered polygons */
static int polygonCount, polygonCap;
static Ring current;        /* the polygon being built */
static double clipMinX, clipMinY, clipMaxX, clipMaxY;

static void add(Ring *r, double x, double y)
{
	if (r->n == r->cap) {
		r->cap = r->cap ? r->cap * 2 : 8;
		r->v = realloc(r->v, r->cap * sizeof(Vertex));
	}
	r->v[r->n].x = x;
	r->v[r->n].y = y;
	r->n++;
}

void AREACHECK_Init(void)
{
	for (int i = 0; i < polygonCount; i++)
		free(polygons[i].v);
	free(polygons);
	free(current.v);
	polygons = NULL;
	polygonCount = polygonCap = 0;
	current = (Ring){ 0 };
}

void AREACHECK_CreatePolygon(void)
{
	current.n = 0;
}

void AREACHECK_AddPolygonPoint(double locationX, double locationY)
{
	add(&current, locationX, locationY);
}

void AREACHECK_EntryPolygon(void)
{
	if (polygonCount == polygonCap) {
		polygonCap = polygonCap ? polygonCap * 2 : 16;
		polygons = realloc(polygons, polygonCap * sizeof(Ring));
	}
	polygons[polygonCount] = (Ring){ 0 };
	for (int i = 0; i < current.n; i++)
		add(&polygons[polygonCount], current.v[i].x, current.v[i].y);
	polygonCount++;
}

/* The rectangle: minimum X, minimum Y, maximum X, maximum Y (taken in either order). */
void AREACHECK_SetCripCoord(double topLeftX, double bottomRightY, double topRightX, double topRightY)
{
	clipMinX = fmin(topLeftX, topRightX);
	clipMaxX = fmax(topLeftX, topRightX);
	clipMinY = fmin(bottomRightY, topRightY);
	clipMaxY = fmax(bottomRightY, topRightY);
}

/* Which side of a rectangle edge: edge 0 left, 1 right, 2 bottom, 3 top. */
static int inside(Vertex p, int edge)
{
	switch (edge) {
	case 0: return p.x >= clipMinX;
	case 1: return p.x <= clipMaxX;
	case 2: return p.y >= clipMinY;
	default: return p.y <= clipMaxY;
	}
}

static Vertex crossing(Vertex a, Vertex b, int edge)
{
	double bound = edge == 0 ? clipMinX : edge == 1 ? clipMaxX : edge == 2 ? clipMinY : clipMaxY;
	double t = edge < 2 ? (bound - a.x) / (b.x - a.x) : (bound - a.y) / (b.y - a.y);
	return (Vertex){ a.x + t * (b.x - a.x), a.y + t * (b.y - a.y) };
}

/* Area of the polygon clipped to the rectangle (Sutherland-Hodgman, then the shoelace formula). */
static double clippedArea(const Ring *polygon)
{
	Ring in = { 0 }, out = { 0 };
	for (int i = 0; i < polygon->n; i++)
		add(&in, polygon->v[i].x, polygon->v[i].y);
	for (int edge = 0; edge < 4; edge++) {
		out.n = 0;
		for (int i = 0; i < in.n; i++) {
			Vertex a = in.v[(i + in.n - 1) % in.n], b = in.v[i];
			if (inside(b, edge)) {
				if (!inside(a, edge)) {
					Vertex c = crossing(a, b, edge);
					add(&out, c.x, c.y);
				}
				add(&out, b.x, b.y);
			} else if (inside(a, edge)) {
				Vertex c = crossing(a, b, edge);
				add(&out, c.x, c.y);
			}
		}
		Ring swap = in;
		in = out;
		out = swap;
	}
	double area = 0;
	for (int i = 0; i < in.n; i++) {
		Vertex a = in.v[i], b = in.v[(i + 1) % in.n];
		area += a.x * b.y - b.x * a.y;
	}
	free(in.v);
	free(out.v);
	return fabs(area) / 2;
}

double AREACHECK_GetPolygonArea(void)
{
	double area = 0;
	for (int i = 0; i < polygonCount; i++)
		area += clippedArea(&polygons[i]);
	return area;
}
