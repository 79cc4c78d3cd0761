<?xml version="1.0" encoding="utf-8"?>
<!-- Shows a class's metadata (the XML GeoMetadata saves) in the catalog's metadata view: one row a value. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/">
    <html>
      <body style="font-family: sans-serif; font-size: 9pt">
        <h3>RalteTec metadata</h3>
        <table border="1" cellspacing="0" cellpadding="3">
          <xsl:for-each select="//*[not(*)][normalize-space(.) != '']">
            <tr>
              <td><xsl:value-of select="name(..)"/> / <xsl:value-of select="name()"/></td>
              <td><xsl:value-of select="."/></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
