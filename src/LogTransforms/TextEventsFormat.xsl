<?xml version="1.0" encoding="utf-8"?>
<!-- One event of the text report as one line: an error, warning or info element, or <root path="..."><file>...</file></root>. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="utf-8"/>

  <xsl:template match="error | warning | info">
    <xsl:value-of select="concat(timestamp, ' ', local-name(), ': ', message, '&#10;')"/>
  </xsl:template>

  <xsl:template match="root">
    <xsl:value-of select="concat(file/timestamp, ' file: ', file/name, ' (', @path, ')&#10;')"/>
  </xsl:template>
</xsl:stylesheet>
